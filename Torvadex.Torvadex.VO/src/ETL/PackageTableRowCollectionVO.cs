/*
 * Holds a table's rows and lets them be moved out in blocks. Extract removes a range and returns
 * it in its original order, and AddRange appends such a block to another collection.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageTableRowCollectionVO : IEnumerable<PackageTableRowVO>
	{
		#region Fields

		private PackageTableVO _table;
		private List<PackageTableRowVO> _rows = new List<PackageTableRowVO>();

		#endregion

		#region Properties

		public int Count
		{
			get { return _rows.Count; }
		}

		public PackageTableRowVO this[int index]
		{
			get
			{
				if (index < 0 || index >= _rows.Count)
				{
					return null;
				}
				return _rows[index];
			}
		}

		#endregion

		#region Constructors

		public PackageTableRowCollectionVO(PackageTableVO table)
		{
			_table = table;
		}

		#endregion

		#region Implementation of IEnumerable

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Implementation of IEnumerable<PackageTableRowVO>

		public IEnumerator<PackageTableRowVO> GetEnumerator()
		{
			for (int i = 0; i < Count; i += 1)
			{
				yield return this[i];
			}
		}

		#endregion

		public List<PackageTableRowVO> Extract(int offset = 0, int? length = null)
		{
			if (length == null)
			{
				// A null length means from offset to the end.
				length = _rows.Count - offset;
			}
			List<PackageTableRowVO> rows = new List<PackageTableRowVO>();
			// Walks backwards so each RemoveAt leaves the lower indexes unchanged. With rows a, b,
			// c, d, e, Extract(1, 2) removes c and then b, reverses them to b, c, and leaves a, d,
			// e. Offset plus length must not exceed Count.
			for (int i = length.Value + offset - 1; i >= offset; i -= 1)
			{
				PackageTableRowVO row = _rows[i];
				_rows.RemoveAt(i);
				rows.Add(row);
			}
			rows.Reverse();
			return rows;
		}

		public void Add(PackageTableRowVO row)
		{
			_rows.Add(row);
		}

		public void AddRange(List<PackageTableRowVO> rows)
		{
			foreach (PackageTableRowVO row in rows)
			{
				Add(row);
			}
		}

		public PackageTableRowVO Create()
		{
			PackageTableRowVO row = new PackageTableRowVO();
			Add(row);
			return row;
		}
	}
}
