/*
 * Ordered, serializable list of table columns with lookup by code or by name. Create gives a new
 * column a negative code unused in the list. It sets the column's nullability and visibility from
 * its column type.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	using System;
	using System.Collections;
    using System.Collections.Generic;
	
    [Serializable]
    public class ModelTableColumnCollectionVO : IEnumerable<ModelTableColumnVO> {

		#region Attributes
		
		private List<ModelTableColumnVO> _columns = new List<ModelTableColumnVO>();

		#endregion Attributes

		#region Constructor

		public ModelTableColumnCollectionVO() {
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
		public ModelTableColumnVO this[int index] {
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

		#region IEnumerable<ModelTableColumnVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public IEnumerator<ModelTableColumnVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelTableColumnVO> Members	

		#region Methods

		public void Add(ModelTableColumnVO modelTableColumn) {
			_columns.Add(modelTableColumn);
		}

		public ModelTableColumnVO Create(string name, ModelTableColumnType type) {
			ModelTableColumnVO modelTableColumn = new ModelTableColumnVO { Code = -1 };
			// The search counts down from -1: with -1 taken, the new column gets -2.
			while (_columns.Find(c => c.Code == modelTableColumn.Code) != null) {
				modelTableColumn.Code--;
			}
			modelTableColumn.Name = name;
			modelTableColumn.Type = type;
            // User and Update columns are the only nullable ones and the only hidden ones. Type
            // User gives IsNullable true and IsVisible false; any other type gives false and true.
            modelTableColumn.IsNullable = type == ModelTableColumnType.User || type == ModelTableColumnType.Update; ;
			modelTableColumn.IsVisible = type != ModelTableColumnType.User && type != ModelTableColumnType.Update;
			this.Add(modelTableColumn);
			return modelTableColumn;
		}
		
		#region GetModelColumnTable

		public ModelTableColumnVO GetModelTableColumn(int code) {
			return _columns.Find(mtc => mtc.Code == code);
		}

		public ModelTableColumnVO GetModelTableColumn(string name) {
			// Returns the first column with exactly that name, case-sensitive, or null. Create
			// does not check names for uniqueness.
			return _columns.Find(mtc => mtc.Name == name);
		}

		#endregion GetModelColumnTable
		
		#endregion Methods
	}
}
