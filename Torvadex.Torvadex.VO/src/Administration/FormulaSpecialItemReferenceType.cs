/*
 * Three reference styles, with Numeric at 0 and the two Excel styles at 1 and 2.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemReferenceType {
		Numeric = 0,
		ExcelA1 = 1,
		ExcelR1C1 = 2
	}
}
