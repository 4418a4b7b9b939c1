/*
 * Calculated-member value kinds, with Unknown at 0, then Currency, Percentage and Text at 1 to 3.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum MemberCalculatedType {
		Unknown = 0,
		Currency = 1,
		Percentage = 2,
		Text = 3
	}
}
