/*
 * Base of model object items, holding a code, optional begin and end positions, and a parent link.
 * The parent link is null for a model object's root block.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public abstract class ModelObjectItemVO {

		#region Properties

		public int Code {
			get; set;
		}

        public int? PositionBegin {
            get; set;
        }

        public int? PositionEnd {
            get; set;
        }
        
        public ModelObjectItemVO Parent {
            get; set;
        }

		#endregion Properties

        #region Constructors

        public ModelObjectItemVO(ModelObjectItemVO parent) {
            this.Parent = parent;
        }

        #endregion Constructors
    }
}
