/*
 * Excel event kinds, with a single member, PageChange, at 0.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormExcelEventsType {
		PageChange = 0
	}
}
