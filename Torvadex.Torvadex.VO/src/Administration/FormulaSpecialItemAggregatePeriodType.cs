/*
 * Four aggregate-period choices, with None placed last at 3 rather than 0.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemAggregatePeriodType {
		Last = 0,
		Center = 1,
		Next = 2,
		None = 3
	}
}
