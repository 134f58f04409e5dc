using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A table of values: rows are the series, columns the points, a null cell a blank.
	/// </summary>
	public class ChartData
	{
		private object[,] values;

		public ChartData(object[,] values)
		{
			this.values = values;
		}

		public int GetRowCount()
		{
			return values.GetLength(0);
		}

		public int GetColumnCount()
		{
			return values.GetLength(1);
		}

		public object GetObjectValue(int row, int column)
		{
			return values[row, column];
		}

		/// <summary>
		/// The cell as a number; a blank reads 0.
		/// </summary>
		public double GetValue(int row, int column)
		{
			return Convert.ToDouble(values[row, column]);
		}

		public double GetDataMin()
		{
			return numbers().Min();
		}

		public double GetDataMax()
		{
			return numbers().Max();
		}

		private IEnumerable<double> numbers()
		{
			return values.Cast<object>().Where(cell => cell != null).Select(cell => Convert.ToDouble(cell));
		}
	}
}
