/*
 * Parameter sub-kinds Member 0, MemberID 1 and Attribute 2.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum ParameterSubTypeVO {
		Member = 0,
		MemberID = 1,
		Attribute = 2
	}
}
