/*
 * A filter condition item that holds a constant value as text in Contant.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    public class ModelFilterConditionItemConstantVO : ModelFilterConditionItemVO {
		
		#region Properties
		
		public string Contant {
			get; set;
		}

		#endregion Properties
	}
}
