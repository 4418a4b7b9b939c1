/*
 * A query table holding columns and nested query tables, forming a tree. The constructor sets
 * GlueType to UnionAll and creates both collections, so a new table starts empty rather than with
 * null collections.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelQueryTableVO {

        #region Properties

        public int Code {
            get; set;
        }

        public int Index {
            get; set;
        }
        
        public ModelQueryTableGlueType GlueType {
			get; set;
		}

        public ModelQueryColumnCollectionVO Columns {
			get; set;
        }

        public ModelQueryTableCollectionVO Tables {
            get; set;
		}
		
		#endregion Properties

		#region Constructor
		
		public ModelQueryTableVO() {
			this.GlueType = ModelQueryTableGlueType.UnionAll;
			this.Columns = new ModelQueryColumnCollectionVO();
			this.Tables = new ModelQueryTableCollectionVO();
		}

        #endregion Constructor
	}
}
