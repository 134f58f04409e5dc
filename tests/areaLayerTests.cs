/*
 * Drives AreaLayer the way a chart does: the test class is the owning component and hands the
 * layer one shared AreaChartAppearance. Tests change that appearance or the Y axis and then call
 * fill. xUnit builds a fresh instance for each test, so these changes stay within one test. Points
 * print as "x,y", with "-" for null; pixel y grows downward, so the top of the range lands at 0
 * and the bottom at 100.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Iz = Infragistics.UltraChart.Core.Primitives;

/// <summary>
/// AreaLayer as a chart joins it: the test is the owning component, and the layer
/// draws into 200 by 100 pixels.
/// </summary>
public class AreaLayerTests : IChartComponent
{
	private AreaChartAppearance appearance = new AreaChartAppearance();
	private AreaLayer layer;

	public AreaLayerTests()
	{
		layer = new AreaLayer(this, new ChartCore());
		layer.colorModel = new ColorModel(Color.Red, Color.Blue);
		layer.outerBounds = new Rectangle(0, 0, 200, 100);
	}

	public ChartAppearance GetChartAppearance(ChartAppearanceTypes type)
	{
		return appearance;
	}

	/// <summary>
	/// Reuses one layer, so every call in a test sees the same appearance and axes; each call gets
	/// a new scene.
	/// </summary>
	private SceneGraph fill(object[,] values)
	{
		layer.data = new ChartData(values);
		SceneGraph scene = new SceneGraph();
		layer.FillSceneGraph(scene);
		return scene;
	}

	private static string points(object primitive)
	{
		Iz.DataPoint[] all = primitive is Iz.Polyline line ? line.points : ((Iz.Polygon)primitive).points;
		return string.Join(" ", all.Select(p => p == null ? "-" : p.point.X + "," + p.point.Y));
	}

	[Fact]
	public void EachRowGivesALineAndAnAreaClosedToTheBaseline()
	{
		// Data spans 0 to 20, so 10 maps to y = 100 - 10/20*100 = 50, and three columns fall at x
		// 0, 100 and 200. Each row gives a line and then an area, and the area closes along the
		// baseline at y 100.
		SceneGraph scene = fill(new object[,] { { 0, 10, 20 }, { 20, 10, 0 } });

		Assert.Equal(4, scene.Count);
		Iz.Polyline line = (Iz.Polyline)scene[0];
		Assert.Equal("0,100 100,50 200,0", points(line));
		Assert.Equal(Color.Red.ToArgb(), line.PE.Stroke.ToArgb());
		Iz.Polygon first = (Iz.Polygon)scene[1], second = (Iz.Polygon)scene[3];
		Assert.Equal("0,100 100,50 200,0 200,100 0,100", points(first));
		Assert.Equal("0,0 100,50 200,100 200,100 0,100", points(second));
		// Asserts fill alpha 150 with opacity 80 for row 0, but alpha 80 with opacity 10 for row
		// 1.
		Assert.Equal(Color.FromArgb(150, Color.Red).ToArgb(), first.PE.Fill.ToArgb());
		Assert.Equal(80, first.PE.FillOpacity);
		Assert.Equal(Color.FromArgb(80, Color.Blue).ToArgb(), second.PE.Fill.ToArgb());
		Assert.Equal(10, second.PE.FillOpacity);
	}

	[Fact]
	public void VisibleChartTextLabelsItsCellWithTheFormattedValue()
	{
		// Only the visible entry yields Text, anchored at its cell's point.
		appearance.ChartText.Add(new ChartTextAppearance { Row = 1, Column = 1, ItemFormatString = "v=<DATA_VALUE>" });
		appearance.ChartText.Add(new ChartTextAppearance { Row = 0, Column = 0, Visible = false });

		Iz.Text text = fill(new object[,] { { 0, 10, 20 }, { 20, 10, 0 } }).OfType<Iz.Text>().Single();

		Assert.Equal("v=10", text.text);
		Assert.Equal(new Point(100, 50), text.point);
	}

	[Fact]
	public void DataInvalidMessageIsTheAreaChartResource()
	{
		Assert.Equal("An area chart needs at least one row and one column of numeric data.", layer.GetDataInvalidMessage());
	}

	[Fact]
	public void BlankCellIsLeftOutUnderDontPlotAndPlottedAtZeroUnderZero()
	{
		// Under Zero the blank plots as 0, at y 100. Under DontPlot the line drops it and the area
		// keeps it as a gap.
		object[,] values = { { 0, null, 20 } };
		SceneGraph zero = fill(values);
		Assert.Equal("0,100 100,100 200,0", points(zero[0]));

		appearance.NullHandling = NullHandling.DontPlot;
		SceneGraph dontPlot = fill(values);
		Assert.Equal("0,100 200,0", points(dontPlot[0]));
		Assert.Equal("0,100 - 200,0 200,100 0,100", points(dontPlot[1]));
	}

	[Fact]
	public void CustomYRangeTakesRangeMinAndRangeMax()
	{
		IAdvanceAxis axis = (IAdvanceAxis)layer.Grid["Y"];
		axis.RangeType = AxisRangeType.Custom;
		axis.RangeMin = 0;
		axis.RangeMax = 40;

		// With the range 0 to 40 over 100 pixels, 10 maps to y 75 and 20 to y 50. The area closes
		// at the data minimum 10, y 75.
		Assert.Equal("0,75 200,50 200,75 0,75", points(fill(new object[,] { { 10, 20 } })[1]));
	}

	[Fact]
	public void BaselineIsZeroWhenDataCrossesZeroElseTheDataMinimum()
	{
		// For -10 to 10 the baseline is 0, at y 50; for 10 to 20 it is the minimum 10, at y 100.
		Assert.Equal("0,100 200,0 200,50 0,50", points(fill(new object[,] { { -10, 10 } })[1]));
		Assert.Equal("0,100 200,0 200,100 0,100", points(fill(new object[,] { { 10, 20 } })[1]));
	}

	[Fact]
	public void SingleColumnIsDrawnAsTwoPointsAndLabelledWithItsValue()
	{
		appearance.ChartText.Add(new ChartTextAppearance { Row = 1, Column = 0 });

		// One column gives each value two points, at x 0 and x 200. Values 5 and 10 map to y 100
		// and y 0.
		SceneGraph scene = fill(new object[,] { { 5 }, { 10 } });

		Assert.Equal("0,100 200,100", points(scene[0]));
		Assert.Equal("0,0 200,0 200,100 0,100", points(scene[4]));
		Assert.Equal("10", scene.OfType<Iz.Text>().Single().text);
	}
}
