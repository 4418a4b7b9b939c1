/*
 * Cube update operators numbered from Mult at 0 to Minus at 3, each one lower than the matching
 * FormulaSpecialItemOperatorType value.
 */
namespace Torvadex.Torvadex.VO.Analysis {
	public enum CubeUpdateValueOperatorType {
		Mult = 0,
		Division = 1,
		Plus = 2,
		Minus = 3
	}
}
