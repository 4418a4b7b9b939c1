/*
 * Alignment kinds with Undefined at 0, then Left, Center and Right at 1 to 3.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableNodeAlignment {
		Undefined = 0,
		Left = 1,
		Center = 2,
		Right = 3
	}
}
