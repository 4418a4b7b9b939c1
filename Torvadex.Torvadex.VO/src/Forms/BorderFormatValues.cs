/*
 * Border styles numbered 0 to 4, with Nil at 0 kept separate from None at 1.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum BorderFormatValues {
		Nil = 0,
		None = 1,
		Single = 2,
		Thick = 3,
		Double = 4
	}
}
