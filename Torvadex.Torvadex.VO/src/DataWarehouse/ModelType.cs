/*
 * Model entries, with Model at 0 and Folder at 1.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelType {
		Model = 0,
		Folder = 1
	}
}
