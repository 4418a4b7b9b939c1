/*
 * Holds one row of loaded values as a positional object array, read and written either by index or
 * by column name; name lookup works only when DataColumns has been assigned.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    [DataContract]
    public class DataLoadRowVO
    {
        public Object[] DataValues { get; set; }
        public DataLoadDimensionColumnCollectionVO DataColumns { get; set; }

        /// <summary>
        /// No range check: an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public Object this[int columnIndex]
        {
            set
            {
                DataValues[columnIndex] = value;
            }
            get
            {
                return DataValues[columnIndex];
            }
        }

        /// <summary>
        /// Position i in DataColumns is taken as position i in DataValues, so both must be in the
        /// same order. The setter writes every position whose name matches and ignores unknown
        /// names; the getter returns the first match or null.
        /// </summary>
        public Object this[string columnName]
        {
            set
            {
                for (int i = 0; i < this.DataColumns.Count; i++)
                {
                    if (this.DataColumns[i].ColumnName == columnName)
                    {
                        DataValues[i] = value;
                    }
                }
            }
            get
            {
                for (int i = 0; i < this.DataColumns.Count; i++)
                {
                    if (this.DataColumns[i].ColumnName == columnName)
                    {
                        return DataValues[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Each slot starts as null.
        /// </summary>
        public DataLoadRowVO(int totalColumns)
        {
            DataValues = new Object[totalColumns];
        }
    }
}
