/*
 * Describes one link, identified by Code, from a column of a source context table to a column of a
 * destination context table.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelContextTableRelationshipVO {
        
		#region Properties

        public int Code {
            get; set;
        }

		public ModelContextTableVO TableSource {
			get; set;
		}

		public ModelTableColumnVO ColumnSource {
			get; set;
		}

		public ModelContextTableVO TableDestination {
			get; set;
		}

		public ModelTableColumnVO ColumnDestination {
			get; set;
		}
		
		#endregion Properties
	}
}
