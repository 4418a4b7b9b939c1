/*
 * Ordered list of model objects with lookup by code. One Create overload makes a bare object with
 * a fresh negative code. The other builds on it, naming the object after a table column and
 * putting one column item into the object's root block.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelObjectCollectionVO : IEnumerable<ModelObjectVO> {

		#region Attributes
		
		private List<ModelObjectVO> _objects = new List<ModelObjectVO>();

		#endregion Attributes

		#region Constructor

		public ModelObjectCollectionVO() {
		}

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
				return _objects.Count;
			}
		}

		public ModelObjectVO this[int index] {
			get {
				if (index < 0 || index >= _objects.Count) {
					return null;
				}
				return _objects[index];
			}
			set {
				if (index < 0 || index >= _objects.Count) {
					return;
				}
				_objects[index] = value;
			}
		}

		#endregion Properties

		#region IEnumerable<ModelObject> Members	

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		public IEnumerator<ModelObjectVO> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				yield return this[i];
			}
		}

		#endregion IEnumerable<ModelObject> Members	

		#region Methods

		public void Add(ModelObjectVO modelContextTable) {
			_objects.Add(modelContextTable);
		}

		public ModelObjectVO Create(ModelContextTableVO modelContextTable, ModelTableColumnVO modelTableColumn) {
            // The bare Create runs first, so the object is already in the list with its code
            // before its name and column item are set.
            ModelObjectVO modelObject = this.Create();
			modelObject.Name = modelTableColumn.Name;
			// The new column item's Parent is the object's root block, because the block's item
			// collection was built with the block as its parent.
			modelObject.Block.Items.CreateColumn(modelContextTable, modelTableColumn);
			return modelObject;
		}

		public ModelObjectVO Create() {
			ModelObjectVO modelObject = new ModelObjectVO { Code = -1 };
			// The search counts down from -1: the first object gets -1, the second -2.
			while (_objects.Find(c => c.Code == modelObject.Code) != null) {
				modelObject.Code--;
			}
            this.Add(modelObject);
			return modelObject;
		}
		
		#region GetModelObject

        public ModelObjectVO GetModelObject(int code) {
            return _objects.Find(mct => mct.Code == code);
        }

		#endregion
		
		#endregion Methods
	}
}
