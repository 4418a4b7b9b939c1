/*
 * Keeps a list of string-to-string contexts that acts like a set compared by content: Add appends
 * a dictionary only when IndexOf finds no entry with the same key-value pairs. Lookups scan the
 * list linearly through IsEqual. Stored dictionaries are kept by reference, so later edits to one
 * change what the collection holds.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    public class DataAllocationFrozenContextCollectionVO : IEnumerable<Dictionary<string, string>>
    {
        private List<Dictionary<string, string>> _contexts = new List<Dictionary<string, string>>();

        public int Count { get { return _contexts.Count; } }

        public Dictionary<string, string> this[int index]
        {
            // Returns null for an index out of range instead of throwing, while RemoveAt passes
            // its index straight to List.RemoveAt, which does throw.
            get { return (index < 0) || (index >= _contexts.Count) ? null : this._contexts[index]; }
        }

        public DataAllocationFrozenContextCollectionVO()
        {

        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<Dictionary<string, string>> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        public void RemoveAt(int index)
        {
            _contexts.RemoveAt(index);
        }

        public void Add(Dictionary<string, string> context)
        {
            if (Contains(context))
            {
                return;
            }

            _contexts.Add(context);
        }

        public bool Contains(Dictionary<string, string> context)
        {
            return IndexOf(context) >= 0;
        }

        public int IndexOf(Dictionary<string, string> context)
        {
            for (int i = 0; i < _contexts.Count; i++)
            {
                if (IsEqual(context, _contexts[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Two contexts are equal when they have the same count and every key of the first is in
        /// the second with a value equal under ordinal ==; {A:1,B:2} equals {B:2,A:1}, but {A:1}
        /// does not equal {A:1,B:2}.
        /// </summary>
        private bool IsEqual(Dictionary<string, string> context1, Dictionary<string, string> context2)
        {
            if (context1.Count != context2.Count) { return false; }

            foreach (KeyValuePair<string, string> pair in context1)
            {
                if (!context2.ContainsKey(pair.Key)) { return false; }
                if (pair.Value != context2[pair.Key]) { return false; }
            }

            return true;
        }
    }
}
