/*
 * Load sources Table 0, Query 1 and DataTable 2.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataLoadLoadType {
		Table = 0,
		Query = 1,
		DataTable = 2
	}
}
