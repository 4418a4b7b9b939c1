/*
 * Instance states numbered 0 to 6; a default value reads as Running.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowInstanceStateType {
		Running = 0,
		Finished = 1,
		Waiting = 2,
		Paused = 3,
		Stopped = 4,
		Executing = 5,
		Error = 6
	}
}
