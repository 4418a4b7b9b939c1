/*
 * Multi-form Excel entries, with Folder at 0 and Excel at 1.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormExcelType {
		Folder = 0,
		Excel = 1
	}
}
