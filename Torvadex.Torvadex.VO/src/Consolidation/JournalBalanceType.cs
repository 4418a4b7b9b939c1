/*
 * Journal balance results, with Balanced at 0, Unbalanced at 1 and EntityBalanced at 2.
 */
namespace Torvadex.Torvadex.VO.Consolidation {
	public enum JournalBalanceType {
		Balanced = 0,
		Unbalanced = 1,
		EntityBalanced = 2
	}
}
