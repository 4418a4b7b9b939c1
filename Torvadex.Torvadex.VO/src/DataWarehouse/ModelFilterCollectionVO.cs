/*
 * Ordered list of model filters with lookup by code. Create makes an empty filter with a negative
 * code unused in the list and appends it. The caller fills in the name, type and expression.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelFilterCollectionVO : IEnumerable<ModelFilterVO> {

		#region Attributes
		
		private List<ModelFilterVO> _filters = new List<ModelFilterVO>();

		#endregion Attributes

		#region Constructor

		public ModelFilterCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _filters.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write is ignored.
		/// </summary>
		public ModelFilterVO this[int index] {
			get {
				if (index < 0 || index >= _filters.Count) {
					return null;
				}
				return _filters[index];
			}
			set {
				if (index < 0 || index >= _filters.Count) {
					return;
				}
				_filters[index] = value;
			}
		}

		#endregion Properties

		#region IEnumerable<ModelFilter> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Enumeration goes by index and rereads Count, so filters added during the loop are
		/// yielded as well.
		/// </summary>
		public IEnumerator<ModelFilterVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelFilter> Members	

		#region Methods

		public void Add(ModelFilterVO modelFilter) {
			_filters.Add(modelFilter);
		}

		public ModelFilterVO Create() {
			ModelFilterVO modelFilter = new ModelFilterVO { Code = -1 };
			// The search counts down from -1: with -1 and -2 present, the new filter gets -3.
			while (_filters.Find(c => c.Code == modelFilter.Code) != null) {
				modelFilter.Code--;
			}
			this.Add(modelFilter);
			return modelFilter;
		}
		
		#region GetModelFilter

		/// <summary>
		/// Returns the first filter with the given code, or null if there is none.
		/// </summary>
		public ModelFilterVO GetModelFilter(int code) {
			return _filters.Find(mtc => mtc.Code == code);
		}  
		
		#endregion GetModelFilter
		
		#endregion Methods
	}
}
