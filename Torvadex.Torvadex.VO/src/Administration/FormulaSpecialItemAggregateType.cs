/*
 * Aggregate kinds numbered by position, from Sum at 0 through Min at 5.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemAggregateType {
		Sum = 0,
		Average,
		AverageAbsolute,
		Cumulative,
		Max,
		Min
	}
}
