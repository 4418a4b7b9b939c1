/*
 * Describes one table column. Size and Precision may be null, and ToString returns the column's
 * name.
 */
using System;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageTableColumnVO
	{
		#region Properties

		public string Name { get; set; }

		public PackageTableColumnType Type { get; set; }
		public int? Size { get; set; }
		public int? Precision { get; set; }

		#endregion

		#region Overrides of Object

		public override string ToString()
		{
			return Name;
		}

		#endregion
	}
}
