/*
 * Job statuses counted by position from Failed at 0 to Unknown at 5, so a default value reads as
 * Failed.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum JobsExecutionStatus {
		Failed,
		Succeeded,
		Retry,
		Cancelled,
		InProgress,
		Unknown
	}
}
