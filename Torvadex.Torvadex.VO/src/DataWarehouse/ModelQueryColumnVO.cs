/*
 * A query column with its own Code, a name, a value, an index and an optional ModelObjectCode.
 * ModelObjectCode stays null unless set, and Create sets it.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelQueryColumnVO {
        
		#region Properties

        public int Code {
            get; set;
        }

        public int? ModelObjectCode {
			get; set;
		}
		
		public string Name {
			get; set;
		}

		public string Description {
			get; set;
		}
		
		public string Value {
			get; set;
		}

		public int Index {
			get; set;
		}

		#endregion Properties
	}
}
