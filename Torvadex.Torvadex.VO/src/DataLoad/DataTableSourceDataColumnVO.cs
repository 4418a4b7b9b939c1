/*
 * Holds a source column's name and data type, and writes and reads them as the name followed by
 * DELIMITER_PROPERTY and the type's integer value.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public class DataTableSourceDataColumnVO
    {
        const string DELIMITER_PROPERTY = "%@|@%";
        const string ER_DELIMITER_PROPERTY = @"\%\@\|\@\%";
        public string Name { get; set; }
        public DataLoadColumnDataType Type { get; set; }

        /// <summary>
        /// The type is written as its integer value, so a column named "Amount" with type 2 becomes
        /// "Amount%@|@%2".
        /// </summary>
        public static string Serialize(DataTableSourceDataColumnVO column)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(column.Name);
            sb.Append(DELIMITER_PROPERTY);
            sb.Append((int)column.Type);
            return sb.ToString();
        }

        /// <summary>
        /// Input without the separator throws IndexOutOfRangeException on fields[1], and a
        /// non-numeric type throws FormatException. The cast does not check that the number is a
        /// defined enum value.
        /// </summary>
        public static DataTableSourceDataColumnVO Deserialize(string data)
        {
            DataTableSourceDataColumnVO column = new DataTableSourceDataColumnVO();
            string[] fields = Regex.Split(data, ER_DELIMITER_PROPERTY);
            column.Name = fields[0];
            column.Type = (DataLoadColumnDataType)Int32.Parse(fields[1]);
            return column;
        }
    }
}
