/*
 * Item states numbered by position from Undefined at 0 to Deadlined at 5, so the declaration order
 * fixes each value.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessItemStateType {
		Undefined = 0,
		Finished,
		InTime,
		Late,
		ToBeDone,
		Deadlined
	}
}
