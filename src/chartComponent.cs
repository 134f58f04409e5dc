using System;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// The chart that owns a layer: it hands the layer the appearance of each chart type.
	/// </summary>
	public interface IChartComponent
	{
		ChartAppearance GetChartAppearance(ChartAppearanceTypes type);
	}
}
