using System;
using System.Collections.Generic;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Base of the settings of a chart type.
	/// </summary>
	public class ChartAppearance
	{
	}

	/// <summary>
	/// Settings of an area chart: null handling, lines and the text labels of its cells.
	/// </summary>
	public class AreaChartAppearance : ChartAppearance
	{
		public NullHandling NullHandling = NullHandling.Zero;
		public List<ChartTextAppearance> ChartText = new List<ChartTextAppearance>();
		public LineCapStyle LineStartCapStyle;
		public LineCapStyle LineEndCapStyle;
		public LineDrawStyle LineDrawStyle;
		public bool MidPointAnchors;
		public int LineThickness = 1;
	}

	/// <summary>
	/// A text label on the cell at Row and Column; ItemFormatString's keywords
	/// such as &lt;DATA_VALUE&gt; are replaced by the cell's values.
	/// </summary>
	public class ChartTextAppearance
	{
		public int Row;
		public int Column;
		public bool Visible = true;
		public String ItemFormatString = "<DATA_VALUE>";
		public Font ChartTextFont = new Font(FontFamily.GenericSansSerif, 8);
		public Color FontColor = Color.Black;
		public StringAlignment VerticalAlign;
		public StringAlignment HorizontalAlign;
	}
}
