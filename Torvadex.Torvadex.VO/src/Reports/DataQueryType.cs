/*
 * Data query shapes numbered 0 to 4; the name of member 3 joins the names of members 1 and 2.
 */
namespace Torvadex.Torvadex.VO.Reports {
	public enum DataQueryType {
		Normal = 0,
		ColumnWithAccountDimensionWithNivel = 1,
		ColumnHeaderWithDimensionAndCounter = 2,
		ColumnHeaderWithDimensionAndCounterAndColumnWithAccountDimensionWithNivel = 3,
		Parameter = 4
	}
}
