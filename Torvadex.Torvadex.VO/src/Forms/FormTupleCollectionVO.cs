/*
 * Serializable list of form tuples that can copy itself entry by entry.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [CollectionDataContract]
    public class FormTupleCollectionVO : List<FormTupleVO>
    {
        public FormTupleCollectionVO() { }

        public FormTupleCollectionVO Clone()
        {
            var result = new FormTupleCollectionVO();
            foreach (var item in this)
            {
                // Each entry is the tuple's own Clone, so the copy and the source share no tuple
                // objects.
                result.Add(item.Clone());
            }

            return result;
        }
    }
    
}
