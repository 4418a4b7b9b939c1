/*
 * Holds dynamic role items, each a key and a column name, along with a data source and table name.
 * It offers a linear lookup by key and a faster scan over cached hash codes. _dictionaryKey holds
 * each item's key at the item's position in _innerList, and RebuildArrayKey copies both into
 * parallel hash, key and item arrays that GetItemDictionary searches. Add, RemoveItem,
 * CreateDictionary and the InnerList setter keep these in step; editing the list returned by
 * InnerList directly leaves the arrays stale until CreateDictionary runs.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Collection of dynamic role items.
    /// </summary>
    [Serializable()]
    public class RoleTorvadexItemDynamicCollectionVO
    {
        #region PROPERTIES
        public List<RoleTorvadexItemDynamicVO> InnerList
        {
            get { return _innerList; }
            set
            {
                _innerList = value;
                CreateDictionary();
            }
        }

        public string DataTable
        {
            get { return _dataTable; }
            set { _dataTable = value; }
        }

        /// <summary>
        /// Total count of items in the collection.
        /// </summary>
        [XmlIgnore()]
        public int Count
        {
            get { return _innerList.Count; }
        }

        public string DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }
        #endregion
        #region LOCAL PROPERTIES
        private List<RoleTorvadexItemDynamicVO> _innerList = new List<RoleTorvadexItemDynamicVO>();
        private List<string> _dictionaryKey = new List<string>();
        /// <summary>
        /// The hash array starts empty and the other arrays null until the first rebuild, so a fast
        /// lookup before any Add or InnerList assignment finds nothing.
        /// </summary>
        private int[] _arrayHash = new int[0];
        private string[] _arrayKey;
        private RoleTorvadexItemDynamicVO[] _arrayData;
        private string _dataSource;
        private string _dataTable;
        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// Empty constructor
        /// </summary>
        public RoleTorvadexItemDynamicCollectionVO()
        {
        }
        #endregion
        #region PUBLIC METHODS

        #region READ METHODS

        /// <summary>
        /// Returns the first item whose Key equals the argument, or null. It reads the list
        /// directly, so it sees direct list edits that the arrays have not yet caught up with.
        /// </summary>
        public RoleTorvadexItemDynamicVO GetItem(string key)
        {
            foreach (RoleTorvadexItemDynamicVO item in this._innerList)
            {
                if (item.Key == key)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// kIDHash must be the key's string GetHashCode value, which is what RebuildArrayKey
        /// stores. With isHashKeyUnique true, the first hash match is returned without comparing
        /// keys, so the caller vouches that no two keys share a hash code. With false, the key text
        /// must match as well.
        /// </summary>
        public RoleTorvadexItemDynamicVO GetItemDictionary(string key, int kIDHash, bool isHashKeyUnique)//Fast method using Array
        {
            int index = this.IndexOfArrayKey(key, kIDHash, isHashKeyUnique);
            if (index >= 0)
            {
                return this._arrayData[index];
            }
            return null;
        }

        /// <summary>
        /// Out-of-range indexes give null rather than throwing.
        /// </summary>
        public RoleTorvadexItemDynamicVO GetItem(int index)
        {
            if (index < 0 || index >= this.Count)
            {
                return null;
            }
            return this._innerList[index];
        }
        #endregion

        #region WRITE METHODS
        /// <summary>
        /// Add new element to collection
        /// </summary>
        /// <param name="key"></param>
        /// <param name="columnName"></param>
        public bool Add(string key, string columnName)
        {
            RoleTorvadexItemDynamicVO roleItem = new RoleTorvadexItemDynamicVO();
            roleItem.Key = key;
            roleItem.ColumnName = columnName;

            // The item is appended before its key is recorded, because AddDictionaryEntry finds
            // the key's slot from the item's position in _innerList.
            this._innerList.Add(roleItem);
            AddDictionaryEntry(key, roleItem);

            return true;
        }

        /// <summary>
        /// Elimina un item determinado del conjunto
        /// </summary>
        /// <param name="key"></param>
        public bool RemoveItem(string key)
        {
            // Returning right after Remove ends the foreach, which would otherwise throw on the
            // changed list. Only the first item with the key is removed.
            foreach (RoleTorvadexItemDynamicVO item in this._innerList)
            {
                if (item.Key == key)
                {
                    this._innerList.Remove(item);
                    // List.Remove drops the first equal key, which sits at the same position as
                    // the item just removed, so the two lists stay aligned.
                    RemoveDictionaryEntry(key);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the dictionary.
        /// </summary>
        public void CreateDictionary()
        {
            this._dictionaryKey.Clear();
            foreach (RoleTorvadexItemDynamicVO item in this._innerList)
            {
                AddDictionaryEntry(item.Key, item);
            }

            RebuildArrayKey();
        }
        #endregion

        #endregion
        #region PRIVATE METHODS

        #region DICTIONARY METHODS
        /// <summary>
        /// Inserta un nuevo item en el diccionario std
        /// </summary>
        /// <param name="key"></param>
        /// <param name="roleItem"></param>
        private void AddDictionaryEntry(string key, RoleTorvadexItemDynamicVO roleItem)
        {
            // IndexOf finds the same instance, since this item class has no Equals override, and
            // an item not in the list is ignored. Missing slots are padded so the key lands at the
            // item's index. For example, with two keys recorded and the item at index 2, one null
            // is added and then replaced by the key.
            int num = this._innerList.IndexOf(roleItem);
            if (num < 0)
            {
                return;
            }

            while (this._dictionaryKey.Count <= num)
            {
                this._dictionaryKey.Add(null);
            }

            this._dictionaryKey[num] = key;

            RebuildArrayKey();
        }

        private void RemoveDictionaryEntry(string key)
        {
            this._dictionaryKey.Remove(key);
            RebuildArrayKey();
        }

        #endregion
        #region ARRAY METHODS

        /// <summary>
        /// Reconstruye el Arreglo con el diccionario std
        /// </summary>
        private void RebuildArrayKey()
        {
            // The arrays are sized by the key list and filled position by position from both
            // lists. Every key must therefore be non-null, and _innerList must be at least as long
            // as the key list.
            this._arrayHash = new int[this._dictionaryKey.Count];
            this._arrayKey = new string[this._dictionaryKey.Count];
            this._arrayData = new RoleTorvadexItemDynamicVO[this._dictionaryKey.Count];

            for (int i = 0; i < this._dictionaryKey.Count; i++)
            {
                string key = this._dictionaryKey[i];
                this._arrayHash[i] = key.GetHashCode();
                this._arrayKey[i] = key;
                this._arrayData[i] = this._innerList[i];
            }
        }

        /// <summary>
        /// Compares integer hashes before strings and returns -1 when nothing matches, including
        /// before any rebuild. For example, with keys "A" and "B" stored, looking up "B" with its
        /// hash and false skips index 0 on the hash and returns 1 once the strings match.
        /// </summary>
        private int IndexOfArrayKey(string key, int keyIDHash, bool isHashKeyUnique)
        {
            int[] hash = this._arrayHash;
            int hashLength = hash.Length;
            for (int index = 0; index < hashLength; index++)
            {
                if (hash[index] == keyIDHash)
                {
                    if (isHashKeyUnique == true)
                    {
                        return index;
                    }
                    else if (this._arrayKey[index] == key)
                    {
                        return index;
                    }
                }
            }

            return -1;
        }
        #endregion

        #endregion
    }
}
