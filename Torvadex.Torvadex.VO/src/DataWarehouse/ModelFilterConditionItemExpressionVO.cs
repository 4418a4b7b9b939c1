/*
 * A filter condition item identified only by its type; it adds no data.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    public class ModelFilterConditionItemExpressionVO : ModelFilterConditionItemVO {
    }
}
