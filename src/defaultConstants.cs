using System;

namespace Infragistics.UltraChart.Shared.Settings
{
	/// <summary>
	/// Names shared across the chart, such as the keys of the chart's environment.
	/// </summary>
	public class DefaultConstants
	{
		public const String ENV_DATA_VALUE = "DATA_VALUE";
	}
}
