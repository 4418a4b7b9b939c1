/*
 * Stores one row as a list of typed cells and reads them back by position. Add creates only string
 * cells. GetObject and the typed getters test each cell's runtime type and return null when it
 * does not match, so a null result can mean either a null value or a cell of another type.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageTableRowVO : IEnumerable<PackageTableRowCellVO>
	{
		#region Fields

		private List<PackageTableRowCellVO> _cells = new List<PackageTableRowCellVO>();

		#endregion

		#region Properties

		public int Count
		{
			get { return _cells.Count; }
		}

		/// <summary>
		/// Returns null, or ignores the write, for an out-of-range index. The getters below index
		/// the list directly and throw instead.
		/// </summary>
		public PackageTableRowCellVO this[int index]
		{
			get
			{
				if (index < 0 || index >= _cells.Count)
				{
					return null;
				}
				return _cells[index];
			}
			set
			{
				if (index < 0 || index >= _cells.Count)
				{
					return;
				}
				_cells[index] = value;
			}
		}

		#endregion

		#region Implementation of IEnumerable

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Implementation of IEnumerable<PackageTableRowCellVO>

		public IEnumerator<PackageTableRowCellVO> GetEnumerator()
		{
			for (int i = 0; i < Count; i += 1)
			{
				yield return this[i];
			}
		}

		#endregion

		public void Add(string cell)
		{
			_cells.Add(new PackageTableRowCellVO<string>(cell));
		}

		public object GetObject(int index)
		{
			// Checks string, int?, decimal? and DateTime? in turn and returns the value boxed as
			// object.
			if (_cells[index] is PackageTableRowCellVO<string>)
			{
				return (_cells[index] as PackageTableRowCellVO<string>).Data;
			}
			else if (_cells[index] is PackageTableRowCellVO<int?>)
			{
				return (_cells[index] as PackageTableRowCellVO<int?>).Data;
			}
			else if (_cells[index] is PackageTableRowCellVO<decimal?>)
			{
				return (_cells[index] as PackageTableRowCellVO<decimal?>).Data;
			}
			else if (_cells[index] is PackageTableRowCellVO<DateTime?>)
			{
				return (_cells[index] as PackageTableRowCellVO<DateTime?>).Data;
			}
			// A cell of any type other than these four gives null.
			return null;
		}

		public string GetString(int index)
		{
			if (!(_cells[index] is PackageTableRowCellVO<string>))
			{
				return null;
			}

			return (_cells[index] as PackageTableRowCellVO<string>).Data;
		}

		public int? GetInteger(int index)
		{
			if (!(_cells[index] is PackageTableRowCellVO<int?>))
			{
				return null;
			}

			return (_cells[index] as PackageTableRowCellVO<int?>).Data;
		}

		public decimal? GetDecimal(int index)
		{
			if (!(_cells[index] is PackageTableRowCellVO<decimal?>))
			{
				return null;
			}

			return (_cells[index] as PackageTableRowCellVO<decimal?>).Data;
		}

		public DateTime? GetDatetime(int index)
		{
			if (!(_cells[index] is PackageTableRowCellVO<DateTime?>))
			{
				return null;
			}

			return (_cells[index] as PackageTableRowCellVO<DateTime?>).Data;
		}
	}
}
