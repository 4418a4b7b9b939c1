/*
 * Query entries, with Query at 0 and Folder at 1.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelQueryType {
		Query = 0,
		Folder = 1
	}
}
