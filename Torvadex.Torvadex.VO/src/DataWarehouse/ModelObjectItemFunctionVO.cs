/*
 * A container item tagged with a function type. It can hold nested child items, built through its
 * Items collection.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelObjectItemFunctionVO : ModelObjectItemContainerVO {
		
		#region Properties

        public ModelObjectItemFunctionType Type {
			get; set;
		}

		#endregion Properties
        
        #region Constructor

        public ModelObjectItemFunctionVO(ModelObjectItemVO parent)
            : base(parent) {
		}

        #endregion Constructor
    }
}
