/*
 * Ordered list of query columns with lookup by code. Create adds a column tied to a model object,
 * copying the object's name and code into it.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelQueryColumnCollectionVO : IEnumerable<ModelQueryColumnVO> {

		#region Attributes
		
		private List<ModelQueryColumnVO> _columns = new List<ModelQueryColumnVO>();

		#endregion Attributes

		#region Constructor

		public ModelQueryColumnCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _columns.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write is ignored.
		/// </summary>
		public ModelQueryColumnVO this[int index] {
			get {
				if (index < 0 || index >= _columns.Count) {
					return null;
				}
				return _columns[index];
			}
			set {
				if (index < 0 || index >= _columns.Count) {
					return;
				}
				_columns[index] = value;
			}
		}

		#endregion Properties

		#region IEnumerable<ModelQueryColumnVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public IEnumerator<ModelQueryColumnVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelQueryColumnVO> Members	

		#region Methods

		public void Add(ModelQueryColumnVO modelTableColumn) {
			_columns.Add(modelTableColumn);
		}

		public ModelQueryColumnVO Create(ModelObjectVO modelObject) {
			// The name is copied once, so later renames of the model object do not reach this
			// column.
			ModelQueryColumnVO columnQuery = new ModelQueryColumnVO { Code = -1, Name = modelObject.Name };
			// The search counts down from -1: with -1 taken, the new column gets -2.
			while (_columns.Find(c => c.Code == columnQuery.Code) != null) {
				columnQuery.Code--;
			}
            // Stores the object's code rather than the object itself.
            columnQuery.ModelObjectCode = modelObject.Code;
			this.Add(columnQuery);
			return columnQuery;
		}
		
		#region GetModelColumnQuery

		/// <summary>
		/// Returns the first query column in this list with the code, or null.
		/// </summary>
		public ModelQueryColumnVO GetModelTableColumn(int code) {
			return _columns.Find(mtc => mtc.Code == code);
		}  
		
		#endregion GetModelColumnQuery
		
		#endregion Methods
	}
}
