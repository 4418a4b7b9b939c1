/*
 * Transfer statuses numbered 0 to 3, so a default value reads as AwaitingApproval.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum TransferEmployeeStatusType {
		AwaitingApproval = 0,
		Rejected = 1,
		Aproved = 2,
		Canceled = 3
	}
}
