/*
 * A filter condition item identified only by its type; it adds no members.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    public class ModelFilterConditionItemColumnVO : ModelFilterConditionItemVO {
    }
}
