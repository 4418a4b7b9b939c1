/*
 * Starter kinds, with Folder at 0 and Starter at 1.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessStarterType {
		Folder = 0,
		Starter = 1
	}
}
