/*
 * Format places All 1, Header 2 and Value 3; zero names no member.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormFormatPlaceType {
		All = 1,
		Header = 2,
		Value = 3
	}
}
