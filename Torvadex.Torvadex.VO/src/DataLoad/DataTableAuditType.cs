/*
 * Audit actions Insert 1, Update 2 and Remove 3; zero names no member.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataTableAuditType {
		Insert = 1,
		Update = 2,
		Remove = 3
	}
}
