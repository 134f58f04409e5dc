using System;
using System.Collections;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// State a chart shares with its layers: its type, and the environment
	/// whose values label keywords take.
	/// </summary>
	public class ChartCore
	{
		public ChartType ChartType;
		public Hashtable Environment = new Hashtable();
	}

	/// <summary>
	/// The primitives that layers produce, in the order added.
	/// </summary>
	public class SceneGraph : ArrayList
	{
	}

	/// <summary>
	/// The colours of the series, taken from a palette that wraps round.
	/// </summary>
	public class ColorModel
	{
		private Color[] palette;

		public ColorModel(params Color[] palette)
		{
			this.palette = palette;
		}

		public Color getFillColor(int row, int column, int depth)
		{
			return palette[row % palette.Length];
		}
	}

	/// <summary>
	/// An axis that maps data values from Minimum..Maximum onto pixels from
	/// MapMinimum..MapMaximum.
	/// </summary>
	public interface IAdvanceAxis
	{
		double MapMinimum { get; set; }
		double MapMaximum { get; set; }
		double Minimum { get; set; }
		double Maximum { get; set; }
		double RangeMin { get; set; }
		double RangeMax { get; set; }
		AxisRangeType RangeType { get; set; }

		double Map(double value);
	}

	/// <summary>
	/// A linear axis.
	/// </summary>
	public class Axis : IAdvanceAxis
	{
		public double MapMinimum { get; set; }
		public double MapMaximum { get; set; }
		public double Minimum { get; set; }
		public double Maximum { get; set; }
		public double RangeMin { get; set; }
		public double RangeMax { get; set; }
		public AxisRangeType RangeType { get; set; }

		public double Map(double value)
		{
			return scale(value, Minimum, Maximum, MapMinimum, MapMaximum);
		}

		/// <summary>
		/// Maps x from minX..maxX onto minPoint.X..maxPoint.X, and y from minY..maxY
		/// onto maxPoint.Y..minPoint.Y, so that larger values stand higher.
		/// </summary>
		public static Point dataToPointLinearPlane(double minX, double maxX, double minY, double maxY,
			Point minPoint, Point maxPoint, double x, double y)
		{
			return new Point(
				(int)scale(x, minX, maxX, minPoint.X, maxPoint.X),
				(int)scale(y, minY, maxY, maxPoint.Y, minPoint.Y));
		}

		private static double scale(double value, double min, double max, double to1, double to2)
		{
			return to1 + (value - min) / (max - min) * (to2 - to1);
		}
	}
}
