/*
 * One node in a filter condition tree. It carries nested conditions joined by LogicalOperator,
 * plus a Left, Comparator, Right comparison. The constructor creates Conditions, so nesting can
 * start without a null check.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    public class ModelFilterConditionVO {

		#region Properties

		public ModelFilterConditionLogicalOperatorType LogicalOperator {
			get; set;
		}
		
		public ModelFilterConditionCollectionVO Conditions {
			get; set;
		}
		
		public ModelFilterConditionItemVO Left {
			get; set;
		}
		
		public ModelFilterConditionComparatorType Comparator {
			get; set;
		}
		
		public ModelFilterConditionItemVO Right {
			get; set;
		}

		#endregion Properties
		
		#region Constructor

		public ModelFilterConditionVO() {
			Conditions = new ModelFilterConditionCollectionVO();
		}

		#endregion Constructor
	}
}
