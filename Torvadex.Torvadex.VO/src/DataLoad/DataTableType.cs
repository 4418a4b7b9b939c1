/*
 * Data table entries, with Folder at 0 and DataTable at 1.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataTableType {
		Folder = 0,
		DataTable = 1
	}
}
