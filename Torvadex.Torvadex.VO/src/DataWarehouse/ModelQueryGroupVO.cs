/*
 * Links a model query to a group by code. The two-argument constructor sets GroupCode and
 * ModelQueryCode and leaves Code at 0.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelQueryGroupVO {

		#region Properties

		public int Code {
			get; set;
		}
				    
		public int ModelQueryCode {
			get; set;
		}
		
		public int GroupCode {
			get; set;
		}

		#endregion Properties

		#region Constructor

		public ModelQueryGroupVO() {
		}

		public ModelQueryGroupVO(int codGroup, int modelQueryCode) {
			this.GroupCode = codGroup;
			this.ModelQueryCode = modelQueryCode;
		}

		#endregion Constructor
	}
}
