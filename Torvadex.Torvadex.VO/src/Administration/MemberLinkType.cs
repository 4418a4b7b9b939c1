/*
 * Single link kind: Attribute is 0, so the default value of this enum is Attribute.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum MemberLinkType {
		Attribute = 0
	}
}
