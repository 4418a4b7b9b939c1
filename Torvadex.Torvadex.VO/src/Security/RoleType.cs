/*
 * Role kinds numbered 0 to 7, with Allow as the default.
 */
namespace Torvadex.Torvadex.VO.Security
{
	public enum RoleType {
		Allow = 0,
		Deny = 1,
		Entity = 2,
		DimensionRelationship = 3,
		TransferEmployee = 4,
		AllowRead = 5,
		DenyWrite = 6,
		Process = 7
	}
}
