/*
 * A model query with optional parent and model codes, child queries in ModelQuerys, and its own
 * tables. The constructor creates both the child list and the table collection, so each starts
 * empty rather than null.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections.Generic;

    public class ModelQueryVO {

		#region Properties

        public int Code {
            get; set;
        }

        public int ApplicationCode {
            get; set;
        }

        public ModelQueryType Type {
            get; set;
        }

		public int? ParentCode {
			get; set;
		}

        public int? ModelCode {
            get; set;
        }

		public string Name {
			get; set;
		}

		public string Description {
			get; set;
		}
		
		public List<ModelQueryVO> ModelQuerys {
			get; set;
		}
		
		public ModelQueryTableCollectionVO Tables {
			get; set;
		}

		#endregion Properties

		#region Constructor

		public ModelQueryVO() {
			ModelQuerys = new List<ModelQueryVO>();
			Tables = new ModelQueryTableCollectionVO();
		}

		#endregion Constructor
	}
}
