/*
 * Alive-function kinds, where None is 0 and IIF and CHOOSE are 1 and 2.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemAliveFunctionType {
		None = 0,
		IIF = 1,
		CHOOSE = 2
	}
}
