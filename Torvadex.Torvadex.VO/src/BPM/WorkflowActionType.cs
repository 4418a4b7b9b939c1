/*
 * Workflow actions with explicit numbers 0 to 19. None sits at 7 rather than 0, so a default value
 * is Create.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowActionType {
		Create = 0,
		Start = 1,
		End = 2,
		Pause = 3,
		Resume = 4,
		Approve = 5,
		Reject = 6,
		None = 7,
		Split = 8,
		Join = 9,
		Conditional = 10,
		Automatic = 11,
		Sequence = 12,
		SequenceEnd = 13,
		Subprocess = 14,
		SubprocessEnd = 15,
		Stop = 16,
		Assign = 17,
		Deassign = 18,
        Grab = 19
	}
}
