/*
 * Filter controls None 0, WebDropDownTree 1 and WebDataSelector 2.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormFilterType {
		None = 0,
		WebDropDownTree,
		WebDataSelector
	}
}
