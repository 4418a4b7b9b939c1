/*
 * Ordered list of model tables with lookup by position, name or code. Create appends a named table
 * with a negative code unused in this list.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelTableCollectionVO : IEnumerable<ModelTableVO> {

		#region Attributes
		
		private List<ModelTableVO> _modelTables = new List<ModelTableVO>();

		#endregion Attributes

		#region Constructor

		public ModelTableCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _modelTables.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write is ignored.
		/// </summary>
		public ModelTableVO this[int index] {
			get {
				if (index < 0 || index >= _modelTables.Count) {
					return null;
				}
				return _modelTables[index];
			}
			set {
				if (index < 0 || index >= _modelTables.Count) {
					return;
				}
				_modelTables[index] = value;
			}
		}

		public ModelTableVO this[string name] {
			get {
				// Returns the first table with exactly that name, case-sensitive, or null. Create
				// does not keep names unique, so a later table with a duplicate name cannot be
				// reached this way.
				return _modelTables.Find(mt => mt.Name == name);
			}
		}

		#endregion Properties

		#region IEnumerable<ModelTableVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public IEnumerator<ModelTableVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelTableVO> Members	

		#region Methods

		public void Add(ModelTableVO modelTable) {
			_modelTables.Add(modelTable);
		}

		public ModelTableVO Create(string name) {
			ModelTableVO modelTable = new ModelTableVO { Code = -1 };
			// The search counts down from -1: with -1 and -2 present, the new table gets -3.
			while (_modelTables.Find(c => c.Code == modelTable.Code) != null) {
				modelTable.Code--;
			}
			modelTable.Name = name;
			this.Add(modelTable);
			return modelTable;
		}
		
		#region GetModelTable

		public ModelTableVO GetModelTable(int code) {
			return _modelTables.Find(mt => mt.Code == code);
		}

		#endregion GetModelTable
		
		#endregion Methods
	}
}
