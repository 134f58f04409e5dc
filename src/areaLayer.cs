/*
 * Builds an area chart by turning each data row into one stroked outline and one translucent
 * filled polygon, both added to the scene graph. FillSceneGraph first maps the X and Y axes onto
 * the layer's outer bounds and sets their value ranges, then walks every row and column to produce
 * mapped data points. Each row's points feed both a polyline, via LineLayer's visibility filter,
 * and a polygon closed along a shared baseline. Fill opacity falls from row to row, and putText
 * labels any cell chosen by the appearance's chart text entries.
 */
using System;

using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Settings;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;

using Infragistics.UltraChart.Resources.Appearance;

using Iz = Infragistics.UltraChart.Core.Primitives;
using System.Drawing;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Specialized ChartLayer that renders chart bound in 
	/// an appearance with areas between lines, and/or
	/// under lines, like a 3D quilt.
	///
	/// Shares lots of code with LineLayer because
	/// they are clones of each other, except for the
	/// primitives
	/// </summary>
	public class AreaLayer : ChartLayer
	{
		/// <summary>
		/// Copied unchanged onto every polyline and polygon this layer emits; nothing in this class
		/// sets it away from zero.
		/// </summary>
		protected float splineTension = 0.0f;

		/// <summary>
		/// Passed to each row's area polygon as its flatBottom setting.
		/// </summary>
		protected bool flatBottom = false;
		/// <summary>
		/// Overwritten from the appearance at each FillSceneGraph call, so the Zero default only
		/// holds before the first fill.
		/// </summary>
		protected NullHandling nullHandler = NullHandling.Zero;

		public AreaLayer(IChartComponent component,
			ChartCore core): base(component, core)
		{
		}

		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance(ChartAppearanceTypes.AreaChart);
		}

		public override String GetDataInvalidMessage()
		{
			return Infragistics.UltraChart.Shared.SR.GetString("SR_7");
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			AreaChartAppearance areaAppearance =
				(AreaChartAppearance) GetAppearance();			

			// Y's map minimum is the bounds' Bottom and its maximum the Top, because screen Y
			// grows downward; larger values therefore map higher on screen.
			IAdvanceAxis axisX = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis axisY = (IAdvanceAxis)Grid["Y"];

			axisX.MapMinimum = outerBounds.Left;
			axisX.MapMaximum = outerBounds.Right;

			axisY.MapMinimum = outerBounds.Bottom;
			axisY.MapMaximum = outerBounds.Top;
			
			// Only Automatic and Custom set the Y value range here; any other range type keeps
			// whatever the axis already holds.
			switch (axisY.RangeType)
			{
				case AxisRangeType.Automatic:
					axisY.Maximum = data.GetDataMax();
					axisY.Minimum = data.GetDataMin();
					break;
				case AxisRangeType.Custom:
					axisY.Maximum = axisY.RangeMax;
					axisY.Minimum = axisY.RangeMin;
					break;
			}
			nullHandler = areaAppearance.NullHandling;
			// These raw data extremes drive the linear-plane points and the baseline, even when
			// the Y axis uses a custom range.
			double minValue = data.GetDataMin();
			double maxValue = data.GetDataMax();
			
			Point minPoint = outerBounds.Location;
			Point maxPoint = new Point(outerBounds.Right, outerBounds.Bottom);

			// num of lines
			int lineCount = data.GetRowCount();
			// num of points on a line
			int pointCount = data.GetColumnCount();
			
			// Example: a fill alpha of 255 caps to 150; with 4 rows the step is (150 - 10) / 4 =
			// 35, while with 20 rows it is 7, which is raised to 10.
			int alpha = Math.Min((int)colorModel.getFillColor(0, 0, 0).A, 150); // max of 150
			int alphaMin = 10;
			int alphaStep = (alpha - alphaMin) / lineCount;
			if (alphaStep <= alphaMin)
				alphaStep = alphaMin;

			// the dataCount
			int dataCount = pointCount == 1? 2 : pointCount;

			float lastValue = 0;

			// default X axis
			axisX.Maximum = dataCount - 1;
			axisX.Minimum = 0;

			object current = null;
			for(int row = 0; row < lineCount; row++)
			{
				// previous value
				lastValue = 0;
				current = null;

				// realPoints holds only data points for the outline; drawPoints has two extra
				// trailing slots for the polygon's baseline corners.
				Iz.DataPoint[] realPoints =
					new Iz.DataPoint[dataCount];

				Iz.DataPoint[] drawPoints =
					new Iz.DataPoint[dataCount + 2];

				object prev = null, next = null;
				
				for(int column = 0; column < pointCount; column++)
				{
					// this way we also don't have to worry about scaling

					current = data.GetObjectValue(row, column);
					double value = 0;
					// With DontPlot the column is skipped: its slots stay null and lastValue is
					// not updated, so the next column's prev is the last plotted value. Zero, and
					// any other mode, plots 0.
					if (current == null)
					{
						// blank
						switch (nullHandler)
						{
							case NullHandling.DontPlot:
								continue;
							case NullHandling.Zero:
								value = 0;
								break;
						}
					}
					else
						value = data.GetValue(row, column);
					
					prev = null;
					if (column != 0)
						prev = lastValue;

					lastValue = (float) value;

					// The linear-plane position is overwritten at once by the axis mappings, so
					// the axes set above decide where each point is drawn.
					drawPoints[column] =
						new Iz.DataPoint(
						Axis.dataToPointLinearPlane(
						0, pointCount - 1,
						minValue, maxValue,
						minPoint, maxPoint,
						column, value));
					drawPoints[column].point.X = (int)axisX.Map(column);
					drawPoints[column].point.Y = (int)axisY.Map(value);
					drawPoints[column].Row = row;
					drawPoints[column].Column = column;
					drawPoints[column].Caps = PCaps.Round;
					drawPoints[column].Chart = this.ChartCore.ChartType;
					drawPoints[column].Layer = this;

					// get next

					next = null;
					
					// The next value comes from GetValue rather than GetObjectValue, so a null
					// next cell does not pass through the null handling above.
					if (column < pointCount - 1)
					{
						next = data.GetValue(row, column + 1);
					}

					// putText reads the middle entry of this prev/value/next triple.
					drawPoints[column].Value = new object[3]{prev, value, next};

					realPoints[column] = drawPoints[column];
					// The single value is duplicated at X index 1 so it draws as a flat segment.
					// Here Value becomes a plain double instead of the triple, and realPoints also
					// receives the copy.
					if ( pointCount == 1)
					{
						// ( if pointcount == 1 ), we actually want two
						// points
						// so compensate here by
						// adding +1 to the max value
						drawPoints[1] = new Iz.DataPoint(
							Axis.dataToPointLinearPlane(
							0, pointCount,
							minValue, maxValue,
							minPoint, maxPoint,
							1, value));
						drawPoints[1].point.X = (int)axisX.Map(1);
						drawPoints[1].point.Y = (int)axisY.Map(value);
						drawPoints[1].Row = row;
						drawPoints[1].Column = column;
						drawPoints[1].Caps = PCaps.Round;
						
						drawPoints[column].Value = value;

						drawPoints[1].Chart = this.ChartCore.ChartType;
						drawPoints[1].Layer = this;
						// realPoints doesn't have the 
						// added point
						realPoints[1] = drawPoints[1];
						
					}
					
					// put text
					for (int i = 0; i < areaAppearance.ChartText.Count; i++)
					{
						// A label is placed only when a visible text entry names this exact row
						// and column.
						if (row == areaAppearance.ChartText[i].Row &&
							column == areaAppearance.ChartText[i].Column &&
							areaAppearance.ChartText[i].Visible)
							putText(drawPoints[column], scene, areaAppearance.ChartText[i]);
					}
					
				}

				// add the polyline for the
				// line
				LineStyle activeLine = new LineStyle(
					areaAppearance.LineStartCapStyle,
					areaAppearance.LineEndCapStyle,
					areaAppearance.LineDrawStyle);
				activeLine.MidPointAnchors = areaAppearance.MidPointAnchors;

				// The outline is built from realPoints filtered against axisX; its empty fill
				// colour leaves it stroke only.
				Iz.Polyline drawLine = new Iz.Polyline(
					LineLayer.giveOnlyVisiblePoints(realPoints, axisX),
					activeLine);
					
				//oldpe ambient
				drawLine.PE.StrokeWidth = areaAppearance.LineThickness;
				//oldpe ambient
				drawLine.PE.Stroke = colorModel.getFillColor(row, 0, 0);
				drawLine.drawColor = drawLine.PE.Stroke;
				
				drawLine.fillColor = Color.Empty;
				
				drawLine.lineStyle = new LineStyle(areaAppearance.LineStartCapStyle,
					areaAppearance.LineEndCapStyle,
					areaAppearance.LineDrawStyle);
				drawLine.lineStyle.MidPointAnchors = areaAppearance.MidPointAnchors;
				drawLine.splineTension = this.splineTension;
				drawLine.Path = this.Path;

				drawLine.Caps = PCaps.CapBoth;
				drawLine.Chart = this.ChartCore.ChartType;
				drawLine.Layer = this;
				// Row and Column both take the row index, which tags the primitive as one whole
				// series.
				drawLine.Column = drawLine.Row = row;

				// add the drawLine
				scene.Add(drawLine);
				
				// When the data crosses zero the area closes at 0, otherwise at the data minimum.
				// Example: min -5, max 10 gives a product of -50, so the baseline is 0; min 3, max
				// 10 gives a baseline of 3.
				double legitYValue = ((minValue * maxValue) < 0)? 0 : minValue;

				// The right baseline corner comes first and the left one last, so the polygon runs
				// along the data left to right and returns along the baseline.
				drawPoints[dataCount] = new Iz.DataPoint(
					Axis.dataToPointLinearPlane(0, dataCount - 1,
					minValue, maxValue, minPoint, maxPoint,
					dataCount - 1, 
					legitYValue));
				drawPoints[dataCount].point.X = (int)axisX.Map(dataCount - 1);
				drawPoints[dataCount].point.Y = (int)axisY.Map(legitYValue);

				drawPoints[dataCount + 1] = new Iz.DataPoint(
					Axis.dataToPointLinearPlane(0, pointCount - 1,
					minValue, maxValue, minPoint, maxPoint,
					0, 
					legitYValue));
				drawPoints[dataCount + 1].point.X = (int)axisX.Map(0);
				drawPoints[dataCount + 1].point.Y = (int)axisY.Map(legitYValue);

				Iz.Polygon drawPg = new Iz.Polygon(drawPoints);
				
				drawPg.splineTension = this.splineTension;
				
				//oldpe ambient
				drawPg.PE.StrokeWidth = 1;
				drawPg.flatBottom = this.flatBottom;
				drawPg.Caps = PCaps.CapBoth;
				drawPg.Chart = this.ChartCore.ChartType;
				drawPg.Layer = this;
				drawPg.Column = drawPg.Row = row;

				// The colour takes the current alpha before it steps down for the next row, so
				// FillOpacity gets the stepped value. Example: alpha 150 with step 35 colours row
				// 0 at 150 with opacity 115.
				Color tmpC = colorModel.getFillColor(row, 0, 0);
				tmpC = Color.FromArgb(alpha, tmpC.R, tmpC.G, tmpC.B);
				alpha -= alphaStep;
				if (alpha < alphaMin)
					alpha = alphaMin;
				drawPg.fillColor = tmpC;
				drawPg.PE.Fill = tmpC;
				drawPg.PE.FillOpacity = (byte)alpha;
				drawPg.Path = this.Path;
				
				scene.Add(drawPg);
			}
		}

		/// <summary>
		/// Fills the format template with the point's value and adds the text at the point's mapped
		/// screen position.
		/// </summary>
		private void putText(Iz.DataPoint dataPoint, SceneGraph scene, ChartTextAppearance chartTextAppearance)
		{
			string template = chartTextAppearance.ItemFormatString;

			object[] pointValues = dataPoint.Value as object[];
			// A triple yields its middle value; the single-column case stores the double directly,
			// so it is used as is.
			ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE] = pointValues != null ? pointValues[1] : dataPoint.Value;
			string txt = LabelFormatter.replaceKeywords(template);
			System.Drawing.SizeF size = Platform.GetStringSizePixels(txt, chartTextAppearance.ChartTextFont);
			int width = (int)size.Width;
			int height = (int)size.Height;

			Infragistics.UltraChart.Shared.Styles.LabelStyle ls =
				new LabelStyle();
			ls.Font = chartTextAppearance.ChartTextFont;
			ls.FontColor = chartTextAppearance.FontColor;
			
			ls.VerticalAlign = chartTextAppearance.VerticalAlign;
			ls.HorizontalAlign = chartTextAppearance.HorizontalAlign;

			Iz.Text t = new Iz.Text(
				dataPoint.point,
				txt,
				ls);

			scene.Add(t);
		}
	}
	
}
