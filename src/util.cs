using System;
using System.Collections;
using System.Drawing;

namespace Infragistics.UltraChart.Core.Util
{
	/// <summary>
	/// Text measurement through System.Drawing.
	/// </summary>
	public class Platform
	{
		public static SizeF GetStringSizePixels(String text, Font font)
		{
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				return graphics.MeasureString(text, font);
			}
		}
	}

	/// <summary>
	/// Fills label templates: each &lt;KEY&gt; takes the environment's value under KEY.
	/// </summary>
	public class LabelFormatter
	{
		private Hashtable environment;

		public LabelFormatter(Hashtable environment)
		{
			this.environment = environment;
		}

		public String replaceKeywords(String template)
		{
			foreach (DictionaryEntry entry in environment)
				template = template.Replace("<" + entry.Key + ">", Convert.ToString(entry.Value));
			return template;
		}
	}
}
