/*
 * An item that holds a constant value as text, with its parent set at construction.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	
	public class ModelObjectItemConstantVO : ModelObjectItemVO {
		
		#region Properties

		public string Constant {
			get; set;
		}

		#endregion Properties

        #region Constructor

        public ModelObjectItemConstantVO(ModelObjectItemVO parent)
            : base(parent) {
		}

        #endregion Constructor
	}
}
