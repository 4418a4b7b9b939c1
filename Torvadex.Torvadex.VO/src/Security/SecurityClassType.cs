/*
 * Security areas from Consolidation at 0 through Security at 5.
 */
namespace Torvadex.Torvadex.VO.Security {
	public enum SecurityClassType {
		Consolidation = 0,
		Form = 1,
		Report = 2,
		Workflow = 3,
		Administration = 4,
		Security = 5
	}
}
