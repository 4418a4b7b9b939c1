/*
 * Arithmetic operator kinds, where Unknow holds 0 and Mult through Power run from 1 to 5.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemOperatorType {
		Unknow = 0,
		Mult = 1,
		Division = 2,
		Plus = 3,
		Minus = 4,
		Power = 5
	}
}
