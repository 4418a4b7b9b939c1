/*
 * Query table joins, with UnionAll at 0 and Union at 1.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelQueryTableGlueType {
		UnionAll = 0,
		Union = 1
	}
}
