/*
 * Holds an ordered list of model contexts, keeps one of them as the current selection, and finds
 * contexts by code or by a table they contain. Create gives each new context a negative code that
 * no listed context already uses. Current checks itself on every read, so it returns either a
 * member of the list or null.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;

    public class ModelContextCollectionVO : IEnumerable<ModelContextVO> {

		#region Attributes
		
		private List<ModelContextVO> _modelContexts = new List<ModelContextVO>();

        /// <summary>
        /// This is the selected context. It can go stale when the indexer setter replaces that
        /// entry, and the Current getter checks for this.
        /// </summary>
        private ModelContextVO _current;

		#endregion Attributes

		#region Constructor

		public ModelContextCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _modelContexts.Count;
			}
		}

		/// <summary>
		/// An out-of-range read returns null and an out-of-range write is ignored, rather than
		/// throwing.
		/// </summary>
		public ModelContextVO this[int index] {
			get {
				if (index < 0 || index >= _modelContexts.Count) {
					return null;
				}
				return _modelContexts[index];
			}
			set {
				if (index < 0 || index >= _modelContexts.Count) {
					return;
				}
				_modelContexts[index] = value;
			}
		}

        public ModelContextVO Current {
            get {
                // With nothing selected, the getter falls back to the first context. A selection
                // no longer in the list is cleared. Contains uses reference equality because
                // ModelContextVO defines no Equals.
                if (_current == null && Count > 0) {
                    _current = this[0];
                }
                else if (!_modelContexts.Contains(_current)) {
                    _current = null;
                }
                return _current;
            }
            set {
                // Setting an object that is not in the list stores null, so the next read picks
                // the first context.
                _current = value;
                if (!_modelContexts.Contains(_current)) {
                    _current = null;
                }
            }
        }

		#endregion Properties

		#region IEnumerable<ModelContextVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public IEnumerator<ModelContextVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelContextVO> Members	

		#region Methods

		public void Add(ModelContextVO modelContext) {
			_modelContexts.Add(modelContext);
		}

		public ModelContextVO Create(string name) {
			ModelContextVO modelContext = new ModelContextVO { Code = -1 };
			// The search steps down from -1 to the first unused code. With -1 and -2 present, the
			// new context gets -3.
			while (_modelContexts.Find(c => c.Code == modelContext.Code) != null) {
				modelContext.Code--;
			}
			modelContext.Name = name;
			this.Add(modelContext);
			return modelContext;
		}

		#region GetModelContext

		public ModelContextVO GetModelContext(int code) {
			return _modelContexts.Find(mc => mc.Code == code);
		}

		public ModelContextVO GetModelContext(ModelContextTableVO modelContextTable) {
			// Table codes are only unique inside one context, so the first context in list order
			// that holds the code wins.
			foreach (ModelContextVO modelContext in this) {
				if (modelContext.ModelContextTables.GetModelContextTable(modelContextTable.Code) != null) {
					return modelContext;
				}
			}
			return null;
		}

		#endregion GetModelContext
		
		#endregion Methods
	}
}
