/*
 * Links a model filter to a user code, and has its own Code.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelFilterUserVO {

		#region Properties

		public int Code {
			get; set;
		}
				    
		public int ModelFilterCode {
			get; set;
		}
		
		public string UserCode {
			get; set;
		}

		#endregion Properties        
	}
}
