/*
 * Link targets DataTable 0, Dimension 1 and Users 2.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataTableLinkType {
		DataTable = 0,
		Dimension = 1,
		Users = 2
	}
}
