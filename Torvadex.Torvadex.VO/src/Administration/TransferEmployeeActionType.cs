/*
 * Transfer actions numbered 0 to 4, with TransferOut as the zero default.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum TransferEmployeeActionType {
		TransferOut = 0,
		Approve = 1,
		Reject = 2,
		Cancel = 3,
		Transfer = 4
	}
}
