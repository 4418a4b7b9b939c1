/*
 * A named context of a model that holds its placed tables and the relationships between them. The
 * constructor creates both collections, so they are never null unless a caller replaces them with
 * null.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelContextVO {
        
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

		public ModelContextTableCollectionVO ModelContextTables {
			get; set;
		}

		public ModelContextTableRelationshipCollectionVO ModelContextTableRelationships {
			get; set;
		}
		
		#endregion Properties

		#region Constructor

		public ModelContextVO() {
			ModelContextTables = new ModelContextTableCollectionVO();
			ModelContextTableRelationships = new ModelContextTableRelationshipCollectionVO();
		}

		#endregion Constructor
	}
}
