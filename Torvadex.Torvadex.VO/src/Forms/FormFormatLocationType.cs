/*
 * Format locations All 1, Row 2, Column 3 and Dimension 4; zero names no member.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormFormatLocationType {
		All = 1,
		Row = 2,
		Column = 3,
		Dimension = 4
	}
}
