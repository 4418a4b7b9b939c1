/*
 * Rule kinds, with Restrictive at 0 and Informative at 1.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum DataFormRuleType {
		Restrictive = 0,
		Informative = 1
	}
}
