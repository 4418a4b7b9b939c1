/*
 * Keeps an ordered list of package tables. Add appends without checks, and the indexer returns
 * null for any index outside 0 to Count - 1.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageTableCollectionVO
	{
		#region Fields

		private List<PackageTableVO> _tables = new List<PackageTableVO>();

		#endregion

		#region Properties

		public int Count
		{
			get { return _tables.Count; }
		}

		public PackageTableVO this[int index]
		{
			get 
			{
				if (index < 0 || index >= _tables.Count)
				{
					return null;
				}
				return _tables[index]; 
			}
		}

		#endregion

		public void Add(PackageTableVO table)
		{
			_tables.Add(table);
		}
	}
}
