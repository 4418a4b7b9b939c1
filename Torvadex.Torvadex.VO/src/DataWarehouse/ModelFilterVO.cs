/*
 * A named filter of a model, with a type, a text Expression and a tree of conditions. The
 * constructor creates an empty Conditions collection, so it is not null by default.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelFilterVO {

        #region Properties

        public int Code {
            get; set;
        }

		public int ModelCode {
			get; set;
		}
		
		public string Name {
			get; set;
		}
		
		public string Description {
			get; set;
		}
        
		public ModelFilterType Type {
			get; set;
		}
		
		public string Expression {
			get; set;
		}

		public ModelFilterConditionCollectionVO Conditions {
			get; set;
		}

		#endregion Properties

        #region Constructor

		public ModelFilterVO() {
			Conditions = new ModelFilterConditionCollectionVO();
		}

        #endregion Constructor
	}
}
