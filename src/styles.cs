using System;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Styles
{
	public enum ChartType { AreaChart }

	public enum ChartAppearanceTypes { AreaChart }

	/// <summary>
	/// How a blank cell is plotted: at zero, or not at all.
	/// </summary>
	public enum NullHandling { Zero, DontPlot }

	/// <summary>
	/// Whether an axis takes its range from the data or from RangeMin and RangeMax.
	/// </summary>
	public enum AxisRangeType { Automatic, Custom }

	public enum PCaps { Round, CapBoth }

	public enum LineCapStyle { Flat }

	public enum LineDrawStyle { Solid }

	/// <summary>
	/// The caps and dash style of a line.
	/// </summary>
	public class LineStyle
	{
		public LineCapStyle StartStyle;
		public LineCapStyle EndStyle;
		public LineDrawStyle DrawStyle;
		public bool MidPointAnchors;

		public LineStyle(LineCapStyle start, LineCapStyle end, LineDrawStyle draw)
		{
			StartStyle = start;
			EndStyle = end;
			DrawStyle = draw;
		}
	}

	/// <summary>
	/// The font, colour and alignment of a text label.
	/// </summary>
	public class LabelStyle
	{
		public Font Font;
		public Color FontColor;
		public StringAlignment VerticalAlign;
		public StringAlignment HorizontalAlign;
	}
}
