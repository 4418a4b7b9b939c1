/*
 * Ordered list of filter conditions. The same type holds a filter's top-level conditions and the
 * nested conditions inside a condition. It has no Create or lookup method, so conditions are built
 * elsewhere and added here.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelFilterConditionCollectionVO : IEnumerable<ModelFilterConditionVO> {

		#region Attributes
		
		private List<ModelFilterConditionVO> _conditions = new List<ModelFilterConditionVO>();

		#endregion Attributes

		#region Constructor

		public ModelFilterConditionCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _conditions.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write is silently ignored.
		/// </summary>
		public ModelFilterConditionVO this[int index] {
			get {
				if (index < 0 || index >= _conditions.Count) {
					return null;
				}
				return _conditions[index];
			}
			set {
				if (index < 0 || index >= _conditions.Count) {
					return;
				}
				_conditions[index] = value;
			}
		}

		#endregion Properties

		#region IEnumerable<ModelFilterConditionVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public IEnumerator<ModelFilterConditionVO> GetEnumerator() {
			// Enumeration goes by index and rereads Count, so conditions appended while looping
			// are yielded too.
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelFilterConditionVO> Members	

		#region Methods

		/// <summary>
		/// Appends the condition as given, with no null or duplicate check.
		/// </summary>
		public void Add(ModelFilterConditionVO modelContextTable) {
			_conditions.Add(modelContextTable);
		}

		#endregion Methods
	}
}
