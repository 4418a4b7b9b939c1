/*
 * Source kinds Form 0 and DataForm 1, with Unknown at 2 rather than 0.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormSourceType {
		Form = 0,
		DataForm = 1,
		Unknown = 2
	}
}
