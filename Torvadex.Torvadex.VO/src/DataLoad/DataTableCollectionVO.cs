/*
 * Wraps a list of DataTableVO with data contract serialization of the private list. Lookups by
 * index return null when out of range instead of throwing, and lookups by name return the first
 * table whose name matches exactly. Add(string) makes a table only when none with that name
 * exists, while Add(DataTableVO) and AddRange append without checking names.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    [DataContract]
    public class DataTableCollectionVO : IEnumerable<DataTableVO>
    {
        /// <summary>
        /// This list is the collection's only state and the only member written by data contract
        /// serialization.
        /// </summary>
        [DataMember]
        private List<DataTableVO> _dataTables;

        public int Count
        {
            get { return _dataTables.Count; }
        }

        /// <summary>
        /// Indexes below 0 or at or above Count return null instead of throwing.
        /// </summary>
        public DataTableVO this[int index]
        {
            get
            {
                if (index < 0 || index >= this.Count)
                {
                    return null;
                }
                return _dataTables[index];
            }
        }

        /// <summary>
        /// Name comparison is exact and case-sensitive; the earliest added match wins, and null is
        /// returned when none matches.
        /// </summary>
        public DataTableVO this[string name]
        {
            get
            {
                for (int i = 0; i < _dataTables.Count; i++)
                {
                    if (_dataTables[i].Name == name)
                    {
                        return _dataTables[i];
                    }
                }
                return null;
            }
        }

        public DataTableCollectionVO()
        {
            _dataTables = new List<DataTableVO>();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Reads by index up to the current Count at each step, so a change to the list during
        /// enumeration does not raise an exception.
        /// </summary>
        public IEnumerator<DataTableVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this._dataTables[i];
            }
        }

        /// <summary>
        /// No duplicate check: after adding two tables named "A", the name indexer finds only the
        /// first.
        /// </summary>
        public void Add(DataTableVO dataTable)
        {
            _dataTables.Add(dataTable);
        }

        /// <summary>
        /// Appends in order without checking names.
        /// </summary>
        public void AddRange(IEnumerable<DataTableVO> dataTables)
        {
            _dataTables.AddRange(dataTables);
        }

        /// <summary>
        /// Returns the existing table if the name is already there; otherwise adds a new table with
        /// that name.
        /// </summary>
        public DataTableVO Add(string name)
        {
            // Goes through the name indexer, so with duplicates the first matching table is the
            // one returned.
            DataTableVO dataTable = this[name];
            if (dataTable != null)
            {
                return dataTable;
            }
            dataTable = new DataTableVO();
            dataTable.Name = name;
            _dataTables.Add(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns false and changes nothing for an index outside the list.
        /// </summary>
        public bool Remove(int index)
        {
            if (index < 0 || index >= _dataTables.Count)
            {
                return false;
            }
            _dataTables.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Scans from the end, so only the last table with the name is removed; the result is true
        /// whether or not a table was found.
        /// </summary>
        public bool Remove(string name)
        {
            for (int i = _dataTables.Count - 1; i >= 0; i--)
            {
                if (_dataTables[i].Name == name)
                {
                    _dataTables.RemoveAt(i);
                    break;
                }
            }
            return true;
        }

        public void Clear()
        {
            _dataTables.Clear();
        }
    }
}
