/*
 * Audit trail actions from Insert at 0 through Export at 4.
 */
namespace Torvadex.Torvadex.VO.Security {
	public enum SecurityAuditTrailActionType {
		Insert = 0,
		Update = 1,
		Remove = 2,
		Import = 3,
		Export = 4
	}
}
