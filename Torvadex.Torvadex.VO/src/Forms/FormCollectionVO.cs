/*
 * Keeps an ordered list of FormVO items that belong to one parent form. Adding an item sets its
 * Parent to the collection's parent. RemoveAt and clear leave the removed items' Parent unchanged.
 * Enumeration yields the items in insertion order.
 */
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [DataContract]
    public class FormCollectionVO : IEnumerable<FormVO> 
    {
        [DataMember]
        private FormVO parent;
        public FormVO Parent { get {return parent;} }

        [DataMember]
        private List<FormVO> forms;
        private List<FormVO> Forms { get { return forms; } }
        public int Count { get { return forms.Count; } }
        public FormVO this[int index] { get { return forms[index]; } }
        public FormCollectionVO(FormVO parent) 
        {
            this.parent = parent;
            forms = new List<FormVO>();
        }
        
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<FormVO> GetEnumerator()
        {
            foreach (FormVO index in forms)
            {
                yield return index;
            }
        }

        public void clear()
        {
            Forms.Clear();
        }

        /// <summary>
        /// Accepts only objects whose runtime type is exactly FormVO. Derived types and other
        /// objects are skipped silently, and a null argument throws when GetType is called.
        /// </summary>
        public void Add(object obj)
        {
            if (obj.GetType() == typeof(FormVO))
            {
                Add(obj as FormVO);
            }
        }

        /// <summary>
        /// Always returns true. A null form throws before anything is added.
        /// </summary>
        public bool Add(FormVO form)
        {
            form.Parent = Parent;
            Forms.Add(form);
            return true;
        }

        public void RemoveAt(int index)
        {
            forms.RemoveAt(index);
        }

    }
}
