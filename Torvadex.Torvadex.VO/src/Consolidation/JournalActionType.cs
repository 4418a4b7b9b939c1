/*
 * Journal actions Submit 0, Approve 1, Reject 2 and Unapprove 3.
 */
namespace Torvadex.Torvadex.VO.Consolidation {
	public enum JournalActionType {
		Submit = 0,
		Approve = 1,
		Reject = 2,
		Unapprove = 3
	}
}
