/*
 * An item that refers to a model table column as placed in a given context table. Both references
 * are set by CreateColumn or by the caller.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelObjectItemColumnVO : ModelObjectItemVO {

		#region Properties
        
        public ModelContextTableVO ModelContextTable {
			get; set;
		}
		
		public ModelTableColumnVO ModelTableColumn {
			get; set;
		}

		#endregion Properties
        
        #region Constructor

        public ModelObjectItemColumnVO(ModelObjectItemVO parent)
            : base(parent) {
		}

        #endregion Constructor
	}
}
