/*
 * Model operators numbered like FormulaSpecialItemOperatorType, from Unknow at 0 through Power at
 * 5.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelObjectItemOperatorType {
		Unknow = 0,
		Mult = 1,
		Division = 2,
		Plus = 3,
		Minus = 4,
		Power = 5
	}
}
