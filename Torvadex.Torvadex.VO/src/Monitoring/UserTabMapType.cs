/*
 * Map tab views Status 0, Compare 1 and Indicators 2.
 */
namespace Torvadex.Torvadex.VO.Monitoring {
	public enum UserTabMapType {
		Status = 0,
		Compare = 1,
		Indicators = 2
	}
}
