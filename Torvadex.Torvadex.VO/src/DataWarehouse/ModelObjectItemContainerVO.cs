/*
 * An item that holds child items and can be enumerated as them. It owns a single item collection
 * created with itself as parent, so children built through Items point back to this container.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
    using System.Collections;
    using System.Collections.Generic;

    public class ModelObjectItemContainerVO : ModelObjectItemVO, IEnumerable<ModelObjectItemVO> {
        #region Attributes

        /// <summary>
        /// Created once in the constructor and exposed read-only, so it cannot be swapped for
        /// another collection.
        /// </summary>
        private ModelObjectItemCollectionVO _items;

        #endregion Attributes

        #region Constructor

        public ModelObjectItemContainerVO(ModelObjectItemVO parent)
            : base(parent) {
            _items = new ModelObjectItemCollectionVO(this);
        }

        #endregion Constructor

        #region Properties

        public ModelObjectItemCollectionVO Items {
            get {
                return _items;
            }
        }

        #endregion Properties

        #region IEnumerable<ModelObjectItemVO> Members
        
        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Walks the collection by index, so items appended during enumeration are yielded too.
        /// </summary>
        public IEnumerator<ModelObjectItemVO> GetEnumerator() {
            for (int i = 0; i < _items.Count; i++) {
                yield return _items[i];
            }
        }

        #endregion IEnumerable<ModelObjectItemVO> Members	

        #region Methods

        /// <summary>
        /// Works like Items.Add: the item's Parent is left as it was.
        /// </summary>
        public void Add(ModelObjectItemVO item) {
            _items.Add(item);
        }

        #endregion Methods
    }
}
