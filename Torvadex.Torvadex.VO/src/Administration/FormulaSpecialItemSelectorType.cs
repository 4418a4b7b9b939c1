/*
 * Selector choosing First at 1 or Last at 2; zero names no member.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemSelectorType {
		First = 1,
		Last = 2
	}
}
