/*
 * Cell kinds from Value at 0 through Buttons at 5, each numbered explicitly.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableCellType {
		Value = 0,
		Date = 1,
		List = 2,
		Text = 3,
		Integer = 4,
		Buttons = 5
	}
}
