/*
 * Multi-form cell kinds from Row at 0 through Source at 5.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormCellType {
		Row = 0,
		Column = 1,
		Page = 2,
		Restriction = 3,
		Label = 4,
		Source = 5
	}
}
