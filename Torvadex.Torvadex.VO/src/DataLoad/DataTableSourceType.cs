/*
 * Table sources Create 0, Table 1, Query 2 and Dimension 3.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataTableSourceType {
		Create = 0,
		Table = 1,
		Query = 2,
		Dimension = 3
	}
}
