/*
 * Holds a table's columns in order, returns null for out-of-range indexes, and enumerates through
 * that indexer. Create appends a column that carries only its name; the caller sets Type, Size and
 * Precision on the returned column.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageTableColumnCollectionVO : IEnumerable<PackageTableColumnVO>
	{
		#region Fields

		private List<PackageTableColumnVO> _columns = new List<PackageTableColumnVO>();

		#endregion

		#region Properties

		public int Count
		{
			get { return _columns.Count; }
		}

		public PackageTableColumnVO this[int index]
		{
			get
			{
				if (index < 0 || index >= _columns.Count)
				{
					return null;
				}
				return _columns[index];
			}
		}
		#endregion

		#region Implementation of IEnumerable

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Implementation of IEnumerable<PackageTableColumnVO>

		public IEnumerator<PackageTableColumnVO> GetEnumerator()
		{
			for (int i = 0; i < Count; i += 1)
			{
				yield return this[i];
			}
		}

		#endregion

		public PackageTableColumnVO Create(string name)
		{
			PackageTableColumnVO column = new PackageTableColumnVO();
			column.Name = name;
			// Names are not checked, so two columns may share one.
			_columns.Add(column);
			return column;
		}
	}
}
