/*
 * Rule expression kinds, with a single member, SQL, at 0.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum DataFormRuleExpressionType 
	{
		SQL = 0
	}
}
