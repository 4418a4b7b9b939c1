/*
 * Cell change outcomes, with Success at 0, then CannotFindCell, OriginalValueDifferent and
 * NotEditable at 1 to 3.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableCellChangeType {
		Success = 0,
		CannotFindCell = 1,
		OriginalValueDifferent = 2,
		NotEditable = 3
	}
}
