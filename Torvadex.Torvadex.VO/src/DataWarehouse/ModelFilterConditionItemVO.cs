/*
 * Abstract base for the filter condition item kinds; it has no members of its own.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    public abstract class ModelFilterConditionItemVO {        
	}
}
