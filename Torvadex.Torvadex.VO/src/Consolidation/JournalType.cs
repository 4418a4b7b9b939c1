/*
 * Journal kinds, with Instance at 0 and Template at 1.
 */
namespace Torvadex.Torvadex.VO.Consolidation {
	public enum JournalType {
		Instance = 0,
		Template = 1
	}
}
