/*
 * Indent modes where None equals default(int), which is 0, followed by Relative, Absolute and
 * Custom at 1 to 3.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormIndentType {
		None = default(int),
		Relative,
		Absolute,
		Custom
	}
}
