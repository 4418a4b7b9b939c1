/*
 * Item format kinds, with Undefined as the zero default ahead of Blank, Header and Comment.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialItemFormatType {
		Undefined = 0,
		Blank = 1,
		Header = 2,
		Comment = 3
	}
}
