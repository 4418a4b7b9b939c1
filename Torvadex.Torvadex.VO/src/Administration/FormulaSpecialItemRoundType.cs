/*
 * Rounding modes, with Round as the zero default and Floor and Ceiling at 1 and 2.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemRoundType {
		Round = 0,
		Floor = 1,
		Ceiling = 2
	}
}
