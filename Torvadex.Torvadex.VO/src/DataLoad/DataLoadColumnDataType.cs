/*
 * Column data kinds counted by position from Date at 0. Dimension is pinned at 10, matching its
 * position, and the list ends with Formatting at 14.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataLoadColumnDataType {
		Date = 0,
		Decimal,
		Description,
		Integer,
		Text,
		DataTableLookup,
		Porcentage,
		Identity,
		File,
		Calculated,
		Dimension=10,
		DataTable,
		User,
		Float,
		Formatting
	}
}
