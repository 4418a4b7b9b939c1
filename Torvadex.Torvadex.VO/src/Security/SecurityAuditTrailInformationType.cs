/*
 * Audit trail subjects Users 0, Permissions 1, Login 2 and Impersonate 3.
 */
namespace Torvadex.Torvadex.VO.Security {
	public enum SecurityAuditTrailInformationType {
		Users = 0,
		Permissions = 1,
		Login = 2,
		Impersonate = 3
	}
}
