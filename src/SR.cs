using System;
using System.Resources;

namespace Infragistics.UltraChart.Shared
{
	/// <summary>
	/// The library's string resources, read from SR.resx.
	/// </summary>
	public class SR
	{
		private static ResourceManager resources = new ResourceManager(typeof(SR));

		public static String GetString(String name)
		{
			return resources.GetString(name);
		}
	}
}
