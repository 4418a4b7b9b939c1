/*
 * Form table kinds numbered 0 to 6, with Form as the default.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableType {
		Form = 0,
		Report = 1,
		Formula = 2,
		DataLink = 3,
		Security = 4,
		DataForm = 5,
		Allocation = 6
	}
}
