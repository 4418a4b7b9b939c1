/*
 * Process kinds, with Process at 0 and Folder at 1.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessType {
		Process = 0,
		Folder = 1
    }
}
