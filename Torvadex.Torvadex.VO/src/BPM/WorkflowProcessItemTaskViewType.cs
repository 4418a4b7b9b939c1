/*
 * Task view kinds Central, Panel and Dynamic at 0, 1 and 2.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessItemTaskViewType {
		Central = 0,
		Panel = 1,
		Dynamic = 2
	}
}
