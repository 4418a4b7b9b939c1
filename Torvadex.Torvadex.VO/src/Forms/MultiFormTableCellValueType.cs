/*
 * Cell value kinds with Unknown at 0, then Decimal through Buttons at 1 to 7.
 */
namespace Torvadex.Torvadex.VO.Forms
{
	public enum MultiFormTableCellValueType {
		Unknown = 0,
		Decimal = 1,
		Percentage = 2,
		Date = 3,
		List = 4,
		Text = 5,
		Integer = 6,
		Buttons = 7
	}
}
