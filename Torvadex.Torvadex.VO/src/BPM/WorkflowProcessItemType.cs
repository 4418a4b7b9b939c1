/*
 * Process item kinds System, User and Connection at 0 to 2.
 */
namespace Torvadex.Torvadex.VO.BPM {
    public enum WorkflowProcessItemType {
		System = 0,
		User = 1,
		Connection = 2
	}
}
