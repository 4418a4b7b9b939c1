/*
 * Time kinds with Undefined at 0, then Span at 1 and Relative at 2.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemTimeType {
		Undefined = 0,
		Span = 1,
		Relative = 2
	}
}
