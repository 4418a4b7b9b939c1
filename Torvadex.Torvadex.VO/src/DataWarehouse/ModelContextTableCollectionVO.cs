/*
 * Keeps the tables placed inside one model context, each wrapping a model table at a position.
 * Tables can be looked up by their own code or by the wrapped table's code.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelContextTableCollectionVO : IEnumerable<ModelContextTableVO> {

		#region Attributes
		
		private List<ModelContextTableVO> _modelContextTables = new List<ModelContextTableVO>();

		#endregion Attributes

		#region Constructor

		public ModelContextTableCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _modelContextTables.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write is ignored, rather than
		/// throwing.
		/// </summary>
		public ModelContextTableVO this[int index] {
			get {
				if (index < 0 || index >= _modelContextTables.Count) {
					return null;
				}
				return _modelContextTables[index];
			}
			set {
				if (index < 0 || index >= _modelContextTables.Count) {
					return;
				}
				_modelContextTables[index] = value;
			}
		}

		#endregion Properties

		#region IEnumerable<ModelContextTableVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// The loop runs by index and rereads Count each step. Items added during enumeration are
		/// therefore yielded too, instead of raising an exception.
		/// </summary>
		public IEnumerator<ModelContextTableVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelContextTableVO> Members	

		#region Methods

		public void Add(ModelContextTableVO modelContextTable) {
			_modelContextTables.Add(modelContextTable);
		}

		public ModelContextTableVO Create(ModelTableVO modelTable, int x, int y) {
			// The search counts down from -1 to a code no table here uses: if -1 is taken, the new
			// table gets -2. Name is copied from the model table once, so later renames of the
			// model table do not reach it.
			ModelContextTableVO modelContextTable = new ModelContextTableVO { Code = -1 };
			while (_modelContextTables.Find(c => c.Code == modelContextTable.Code) != null) {
				modelContextTable.Code--;
			}
			modelContextTable.ModelTable = modelTable;
			modelContextTable.Name = modelTable.Name;
			modelContextTable.X = x;
			modelContextTable.Y = y;
			this.Add(modelContextTable);
			return modelContextTable;
		}

		#region GetModelContextTable

		public ModelContextTableVO GetModelContextTable(int code) {
			return _modelContextTables.Find(mct => mct.Code == code);
		}

		public ModelContextTableVO GetModelContextTable(ModelTableVO modelTable) {
			// This compares model table codes, not references. It reads ModelTable on every entry
			// it checks, so those entries must have it set.
			return _modelContextTables.Find(mct => mct.ModelTable.Code == modelTable.Code);
		}

		#endregion GetModelContextTable

		#endregion Methods
	}
}
