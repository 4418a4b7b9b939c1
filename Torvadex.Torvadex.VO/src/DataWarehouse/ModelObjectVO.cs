/*
 * A named model object with a text Expression and a root item block. The constructor creates that
 * block with no parent, which makes it the top of the item tree.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelObjectVO {

        #region Properties

        public int Code {
            get; set;
        }

		public string Name {
			get; set;
		}

		public string Description {
			get; set;
		}

        public string Expression {
            get; set;
        }
		
		public ModelObjectItemBlockVO Block {
			get; set;
		}

		#endregion Properties

        #region Constructor

        public ModelObjectVO() {
            this.Block = new ModelObjectItemBlockVO(null);
        }

		#endregion Constructor
    }
}
