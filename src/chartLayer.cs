using System;
using System.Collections;
using System.Drawing;

using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Iz = Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Base of the layers that turn a chart's data into primitives of a scene graph.
	/// The caller sets data, colorModel, outerBounds and Path; the axes stand in Grid
	/// under "X" and "Y".
	/// </summary>
	public abstract class ChartLayer
	{
		protected IChartComponent component;
		public ChartCore ChartCore;
		public LabelFormatter LabelFormatter;
		public Hashtable Grid = new Hashtable();
		public Rectangle outerBounds;
		public ChartData data;
		public ColorModel colorModel;
		public String Path;

		public ChartLayer(IChartComponent component, ChartCore core)
		{
			this.component = component;
			ChartCore = core;
			LabelFormatter = new LabelFormatter(core.Environment);
			Grid["X"] = new Axis();
			Grid["Y"] = new Axis();
		}

		public abstract ChartAppearance GetAppearance();

		public abstract String GetDataInvalidMessage();

		public virtual void FillSceneGraph(SceneGraph scene)
		{
		}
	}

	/// <summary>
	/// Helpers of line charts that area charts share.
	/// </summary>
	public class LineLayer
	{
		/// <summary>
		/// The points that are not null and lie within the axis' pixel range.
		/// </summary>
		public static Iz.DataPoint[] giveOnlyVisiblePoints(Iz.DataPoint[] points, IAdvanceAxis axis)
		{
			return Array.FindAll(points, p => p != null
				&& p.point.X >= axis.MapMinimum && p.point.X <= axis.MapMaximum);
		}
	}
}
