/*
 * Wraps a list of source columns and stores it as one string. Serialize turns each column into
 * text through DataTableSourceDataColumnVO.Serialize and joins the pieces with DELIMITER.
 * DeserializeColumns splits on the regex form of that delimiter and rebuilds each column. An empty
 * list is written as a single space, which DeserializeColumns trims to empty and reads back as an
 * empty list, so the round trip holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    public class DataTableSourceDataColumnCollectionVO : IEnumerable<DataTableSourceDataColumnVO>
    {
        private List<DataTableSourceDataColumnVO> _columns = new List<DataTableSourceDataColumnVO>();
        const string DELIMITER = "%#|#%";
        /// <summary>
        /// The regex-escaped twin of DELIMITER; the two must change together or splitting will stop
        /// finding the separator.
        /// </summary>
        const string ER_DELIMITER = "\\%\\#\\|\\#\\%";

        public int Count
        {
            get { return _columns.Count; }
        }

        /// <summary>
        /// An index out of range returns null instead of throwing.
        /// </summary>
        public DataTableSourceDataColumnVO this[int index]
        {
            get
            {
                if (index < 0 || index >= _columns.Count)
                {
                    return null;
                }
                else
                {
                    return _columns[index];
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public IEnumerator<DataTableSourceDataColumnVO> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        /// <summary>
        /// Replaces the current contents. A null columns argument throws ArgumentNullException
        /// after the list has already been cleared.
        /// </summary>
        public void Fill(List<DataTableSourceDataColumnVO> columns)
        {
            this._columns.Clear();
            this._columns.AddRange(columns);
        }

        public string Serialize()
        {
            return Serialize(this._columns);
        }

        public static string Serialize(List<DataTableSourceDataColumnVO> columns)
        {
            var sb = new StringBuilder();
            foreach (var column in columns)
            {
                if (sb.Length > 0)
                {
                    sb.Append(DELIMITER);
                }

                sb.Append(DataTableSourceDataColumnVO.Serialize(column));
            }

            // An empty list gives a single space rather than an empty string.
            return sb.Length > 0 ? sb.ToString() : " ";
        }

        public void Deserialize(string data)
        {
            this._columns = DeserializeColumns(data);
        }

        public static List<DataTableSourceDataColumnVO> DeserializeColumns(string data)
        {
            var columns = new List<DataTableSourceDataColumnVO>();
            // A null data argument throws NullReferenceException on Trim, while an empty or
            // whitespace-only string gives an empty list.
            if (string.IsNullOrEmpty(data.Trim()))
            {
                return columns;
            }

            string[] values = Regex.Split(data, ER_DELIMITER);
            foreach (var value in values)
            {
                columns.Add(DataTableSourceDataColumnVO.Deserialize(value));
            }

            return columns;
        }
    }
}
