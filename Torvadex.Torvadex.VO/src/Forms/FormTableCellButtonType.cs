/*
 * Cell button kinds numbered 1 to 4; zero names no member.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableCellButtonType {
		DownloadFile = 1,
		UploadFile = 2,
		ViewDataForm = 3,
		Search = 4
	}
}
