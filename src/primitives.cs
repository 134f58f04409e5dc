using System;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Layers;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// How a primitive is filled and stroked.
	/// </summary>
	public class PaintElement
	{
		public Color Fill;
		public Color Stroke;
		public byte FillOpacity;
		public int StrokeWidth;
	}

	/// <summary>
	/// Base of the items of a scene graph: the cell and layer it comes from,
	/// and how it is painted.
	/// </summary>
	public class Primitive
	{
		public int Row;
		public int Column;
		public object Value;
		public PCaps Caps;
		public ChartType Chart;
		public ChartLayer Layer;
		public String Path;
		public PaintElement PE = new PaintElement();
		public Color fillColor;
		public Color drawColor;
		public float splineTension;
	}

	/// <summary>
	/// A plotted point of a series.
	/// </summary>
	public class DataPoint : Primitive
	{
		public Point point;

		public DataPoint(Point point)
		{
			this.point = point;
		}
	}

	/// <summary>
	/// A stroked line through points.
	/// </summary>
	public class Polyline : Primitive
	{
		public DataPoint[] points;
		public LineStyle lineStyle;

		public Polyline(DataPoint[] points, LineStyle lineStyle)
		{
			this.points = points;
			this.lineStyle = lineStyle;
		}
	}

	/// <summary>
	/// A closed, filled outline; a null point is a gap.
	/// </summary>
	public class Polygon : Primitive
	{
		public DataPoint[] points;
		public bool flatBottom;

		public Polygon(DataPoint[] points)
		{
			this.points = points;
		}
	}

	/// <summary>
	/// A text label anchored at a point.
	/// </summary>
	public class Text : Primitive
	{
		public Point point;
		public String text;
		public LabelStyle labelStyle;

		public Text(Point point, String text, LabelStyle labelStyle)
		{
			this.point = point;
			this.text = text;
			this.labelStyle = labelStyle;
		}
	}
}
