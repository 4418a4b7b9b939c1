/*
 * Ordered list of query tables with lookup by code. The same type is used at the top of a query
 * and nested inside a query table. Create appends an empty table with a negative code unused in
 * this list.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;

    public class ModelQueryTableCollectionVO : IEnumerable<ModelQueryTableVO> {

		#region Attributes
		
		private List<ModelQueryTableVO> _tables = new List<ModelQueryTableVO>();

		#endregion Attributes

		#region Constructor

		public ModelQueryTableCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _tables.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write is ignored.
		/// </summary>
		public ModelQueryTableVO this[int index] {
			get {
				if (index < 0 || index >= _tables.Count) {
					return null;
				}
				return _tables[index];
			}
			set {
				if (index < 0 || index >= _tables.Count) {
					return;
				}
				_tables[index] = value;
			}
		}

		#endregion Properties

		#region IEnumerable<ModelQueryTableVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public IEnumerator<ModelQueryTableVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelQueryTableVO> Members	

		#region Methods

		public void Add(ModelQueryTableVO modelTableColumn) {
			_tables.Add(modelTableColumn);
		}

		public ModelQueryTableVO Create() {
			ModelQueryTableVO tableQuery = new ModelQueryTableVO { Code = -1 };
			// Codes are unique only within this list, so a nested list can reuse -1. Here, with -1
			// used, the new table gets -2.
			while (_tables.Find(c => c.Code == tableQuery.Code) != null) {
				tableQuery.Code--;
			}
			this.Add(tableQuery);
			return tableQuery;
		}
		
		#region GetQueryTable

		/// <summary>
		/// Returns the first match, or null. Only this level is searched, not the nested tables.
		/// </summary>
		public ModelQueryTableVO GetQueryTable(int code) {
			return _tables.Find(mqt => mqt.Code == code);
		}

		#endregion GetQueryTable
		
		#endregion Methods
	}
}
