/*
 * The root container of a model object's items; it adds nothing to the container it extends.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelObjectItemBlockVO : ModelObjectItemContainerVO {
        
        #region Constructor

        public ModelObjectItemBlockVO(ModelObjectItemVO parent)
            : base(parent) {
		}

        #endregion Constructor
	}
}
