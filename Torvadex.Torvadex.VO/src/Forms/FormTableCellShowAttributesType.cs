/*
 * Attribute placement choices None 0, RightAfterMembers 1 and RightBeforeMembers 2.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableCellShowAttributesType {
		None = 0,
		RightAfterMembers = 1,
		RightBeforeMembers = 2
	}
}
