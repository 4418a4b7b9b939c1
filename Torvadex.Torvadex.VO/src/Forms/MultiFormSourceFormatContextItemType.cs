/*
 * Context item kinds Header 3 and Value 4. No member has 0, so a default value matches none of
 * them.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormSourceFormatContextItemType {
		Header = 3,
		Value = 4
	}
}
