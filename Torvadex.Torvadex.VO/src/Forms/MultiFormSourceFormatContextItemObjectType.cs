/*
 * Context object kinds from Undefined, which is default(int) or 0, through Expression at 6.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormSourceFormatContextItemObjectType {
		Undefined = default(int),
		Any,
		Text,
		MemberUniqueID,
		MemberID,
		Attribute,
		Expression
	}
}
