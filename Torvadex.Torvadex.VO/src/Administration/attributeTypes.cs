/*
 * Attribute kinds with explicit numbers 1 to 11. No member has zero, so a default value matches
 * none of them.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum attributeTypes {
		SELECTION = 1,
		DECIMAL = 2,
		INTEGER = 3,
		TEXT = 4,
		DESCRIPTION = 5,
		ORDER_MEMBERS = 6,
		SCENARIO_LOG = 7,
		DATE = 8,
		IMAGEURL = 9,
		AggregationExpression = 10,
		GlobalId = 11
	}
}
