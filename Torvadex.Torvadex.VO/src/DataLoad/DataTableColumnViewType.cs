/*
 * Column view kinds counted by position from Select at 0 to Count at 5.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataTableColumnViewType {
		Select = 0,
		Min,
		Max,
		Sum,
		Average,
		Count
	}
}
