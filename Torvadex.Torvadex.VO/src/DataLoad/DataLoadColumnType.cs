/*
 * Load column kinds Code 0, Description 1, Attribute 2 and Hierarchy 3, numbered by position.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataLoadColumnType {
		Code = 0,
		Description,
		Attribute,
		Hierarchy
	}
}
