/*
 * Two choose modes that start at 1, so a default zero value names neither of them.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemChooseType {
		Max = 1,
		Min = 2
	}
}
