/*
 * Keeps the source columns of a data table and converts them to and from one string. Each column
 * is written by DataTableSourceDataColumnVO.Serialize and the pieces are joined with DELIMITER.
 * Reading splits on ER_DELIMITER and lets each piece parse itself. An empty list is written as a
 * single space, which reading turns back into an empty list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public class DataTableSourceDataColumnCollectionVO : IEnumerable<DataTableSourceDataColumnVO>
    {
        const string DELIMITER = "%#|#%";
        /// <summary>
        /// Regex form of DELIMITER with every character escaped; the two constants must describe
        /// the same text, or reading will not split what writing joined.
        /// </summary>
        const string ER_DELIMITER = @"\%\#\|\#\%";
        private List<DataTableSourceDataColumnVO> _columns = new List<DataTableSourceDataColumnVO>();
        public int Count
        {
            get { return this._columns.Count; }
        }

        /// <summary>
        /// Indexes out of range return null instead of throwing.
        /// </summary>
        public DataTableSourceDataColumnVO this[int index]
        {
            get
            {
                if (index < 0 || index >= _columns.Count)
                {
                    return null;
                }
                return _columns[index];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<DataTableSourceDataColumnVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        /// <summary>
        /// Keeps the same inner list and replaces its contents with the given column objects.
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

        /// <summary>
        /// Columns A of type 1 and B of type 2 give "A%@|@%1%#|#%B%@|@%2". An empty list gives " "
        /// rather than an empty string.
        /// </summary>
        public static string Serialize(List<DataTableSourceDataColumnVO> columns)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataTableSourceDataColumnVO column in columns)
            {
                if (sb.Length > 0)
                {
                    sb.Append(DELIMITER);
                }
                sb.Append(DataTableSourceDataColumnVO.Serialize(column));
            }
            if (sb.Length <= 0)
            {
                return " ";
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces the inner list with the newly parsed one.
        /// </summary>
        public void Deserialize(string data)
        {
            this._columns = DeserializeColumns(data);
        }

        /// <summary>
        /// Whitespace-only input, including the " " written for an empty list, gives an empty list;
        /// null input throws on Trim. A name containing the delimiter text would be split into
        /// extra pieces.
        /// </summary>
        public static List<DataTableSourceDataColumnVO> DeserializeColumns(string data)
        {
            List<DataTableSourceDataColumnVO> columns = new List<DataTableSourceDataColumnVO>();
            if (string.IsNullOrEmpty(data.Trim()))
            {
                return columns;
            }
            foreach (string columnData in Regex.Split(data, ER_DELIMITER))
            {
                columns.Add(DataTableSourceDataColumnVO.Deserialize(columnData));
            }
            return columns;
        }
    }
}
