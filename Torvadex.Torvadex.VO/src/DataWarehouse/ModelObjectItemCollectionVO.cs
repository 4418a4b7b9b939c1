/*
 * Ordered list of the items inside one container, which it remembers as Parent. Its Create methods
 * build column, operator and function items whose Parent is that container. Each one appends the
 * new item and returns it for further setup.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;
    
    public class ModelObjectItemCollectionVO : IEnumerable<ModelObjectItemVO> {

		#region Attributes
		
        /// <summary>
        /// The owning container. ModelObjectItemContainerVO passes itself here, so every item built
        /// through this collection points back to it.
        /// </summary>
        private ModelObjectItemVO _parent;
        private List<ModelObjectItemVO> _items = new List<ModelObjectItemVO>();

		#endregion Attributes

		#region Constructor

		public ModelObjectItemCollectionVO(ModelObjectItemVO parent) {
            _parent = parent;
        }

		#endregion Constructor

		#region Properties
		
		public int Count {
			get {
                return _items.Count;
			}
		}

		/// <summary>
		/// This indexer is read-only and returns null for an out-of-range index. Items can only be
		/// appended, never replaced.
		/// </summary>
		public ModelObjectItemVO this[int index] {
			get {
                if (index < 0 || index >= _items.Count) {
					return null;
				}
                return _items[index];
			}
		}

        public ModelObjectItemVO Parent {
            get {
                return _parent;
            }
        }

		#endregion Properties

		#region IEnumerable<ModelObjectItemVO> Members	

		IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public IEnumerator<ModelObjectItemVO> GetEnumerator() {
            for (int i = 0; i < Count; i++) {
                yield return this[i];
            }
        }

		#endregion IEnumerable<ModelObjectItemVO> Members	

		#region Methods

        /// <summary>
        /// Appends the item as given without changing its Parent, so an item built for another
        /// container keeps pointing there.
        /// </summary>
        public void Add(ModelObjectItemVO item) {
			_items.Add(item);
		}

        public ModelObjectItemColumnVO CreateColumn(ModelContextTableVO modelContextTable, ModelTableColumnVO modelTableColumn) {
            // Items created here are given no Code, so it stays 0, and PositionBegin and
            // PositionEnd stay null.
            ModelObjectItemColumnVO item = new ModelObjectItemColumnVO(this.Parent);
            item.ModelContextTable = modelContextTable;
            item.ModelTableColumn = modelTableColumn;
            this.Add(item);
            return item;
        }

        public ModelObjectItemOperatorVO CreateOperator(ModelObjectItemOperatorType type) {
            ModelObjectItemOperatorVO item = new ModelObjectItemOperatorVO(this.Parent);
            item.Type = type;
            this.Add(item);
            return item;
        }

        public ModelObjectItemFunctionVO CreateFunction(ModelObjectItemFunctionType function) {
            ModelObjectItemFunctionVO item = new ModelObjectItemFunctionVO(this.Parent);
            item.Type = function;
            this.Add(item);
            return item;
        }
		
		#endregion Methods
	}
}
