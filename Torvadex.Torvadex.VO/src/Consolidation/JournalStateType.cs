/*
 * Journal states Working 0, Submitted 1 and Approved 2.
 */
namespace Torvadex.Torvadex.VO.Consolidation {
	public enum JournalStateType {
		Working = 0,
		Submitted = 1,
		Approved = 2
	}
}
