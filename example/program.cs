/*
 * Builds an area layer under a minimal chart component and feeds it three series with one blank
 * cell. It lays the layer out in 400 by 200 pixels, fills a scene graph and prints each
 * primitive's row, points, paint and label text, followed by the layer's invalid-data message.
 */
using System;
using System.Drawing;
using System.Linq;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Iz = Infragistics.UltraChart.Core.Primitives;

namespace Example
{
	/// <summary>
	/// The chart that owns the layer, as a caller of the library writes it.
	/// </summary>
	class Chart : IChartComponent
	{
		/// <summary>
		/// Returned for every appearance type, so whatever is set here is what the layer receives
		/// from GetChartAppearance.
		/// </summary>
		public AreaChartAppearance Area = new AreaChartAppearance();

		public ChartAppearance GetChartAppearance(ChartAppearanceTypes type)
		{
			return Area;
		}
	}

	/// <summary>
	/// Fills a scene from a table of three series and prints its primitives.
	/// </summary>
	class Program
	{
		static void Main()
		{
			Chart chart = new Chart();
			// Labels row 0, column 2, the cell holding 45; LabelFormatter swaps each <KEY> for the
			// environment value under KEY.
			chart.Area.ChartText.Add(new ChartTextAppearance { Row = 0, Column = 2, ItemFormatString = "peak <DATA_VALUE>" });

			AreaLayer layer = new AreaLayer(chart, new ChartCore());
			// Rows are series and columns are points; GetDataMin and GetDataMax skip the null.
			layer.data = new ChartData(new object[,]
			{
				{ 10, 30, 45, 20 },
				{ 5, null, 25, 15 },
				{ 2, 8, 12, 6 },
			});
			// Colours are picked by row modulo the palette length, so rows 0, 1 and 2 take these
			// three in order.
			layer.colorModel = new ColorModel(Color.SteelBlue, Color.OrangeRed, Color.SeaGreen);
			layer.outerBounds = new Rectangle(0, 0, 400, 200);

			SceneGraph scene = new SceneGraph();
			layer.FillSceneGraph(scene);

			foreach (Iz.Primitive primitive in scene)
			{
				// Only lines and areas carry points, and a null point, a gap in an area, prints as
				// "-".
				Iz.DataPoint[] points = primitive is Iz.Polyline line ? line.points
					: primitive is Iz.Polygon polygon ? polygon.points : new Iz.DataPoint[0];
				Console.Write(primitive.GetType().Name);
				if (!(primitive is Iz.Text))
					Console.Write(" row {0}: {1}", primitive.Row,
						string.Join(" ", points.Select(p => p == null ? "-" : p.point.X + "," + p.point.Y)));
				if (primitive is Iz.Polyline)
					Console.Write(" stroke {0} width {1}", primitive.PE.Stroke.Name, primitive.PE.StrokeWidth);
				if (primitive is Iz.Polygon)
					Console.Write(" fill {0} alpha {1} opacity {2}", primitive.PE.Fill.Name, primitive.PE.Fill.A, primitive.PE.FillOpacity);
				if (primitive is Iz.Text text)
					Console.Write(" \"{0}\" at {1},{2}", text.text, text.point.X, text.point.Y);
				Console.WriteLine();
			}
			Console.WriteLine(layer.GetDataInvalidMessage());
		}
	}
}
