/*
 * Links a model filter to a group through their codes, and has its own Code.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelFilterGroupVO {

		#region Properties

		public int Code {
			get; set;
		}
				    
		public int ModelFilterCode {
			get; set;
		}
		
		public int GroupCode {
			get; set;
		}

		#endregion Properties        
	}
}
