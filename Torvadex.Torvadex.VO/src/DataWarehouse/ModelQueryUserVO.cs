/*
 * Links a model query to a user. The two-argument constructor stores the login in UserCode and the
 * query code in ModelQueryCode, and leaves Code at 0.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelQueryUserVO {

		#region Properties

		public int Code {
			get; set;
		}
				    
		public int ModelQueryCode {
			get; set;
		}
		
		public string UserCode {
			get; set;
		}

		#endregion Properties        

		#region Constructor

		public ModelQueryUserVO() {
		}

		public ModelQueryUserVO(string userLogin, int modelQueryCode) {
			this.UserCode = userLogin;
			this.ModelQueryCode = modelQueryCode;
		}

		#endregion Constructor
	}
}
