/*
 * Describes one source column by name and type and writes it as the name, DELIMITER_PROPERTY, then
 * the integer value of the type. Deserialize splits on the regex-escaped delimiter and parses both
 * parts back. For example, "Amount" with a type whose numeric value is 2 gives "Amount%@|@%2".
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    public class DataTableSourceDataColumnVO
    {
        const string DELIMITER_PROPERTY = "%@|@%";
        const string ER_DELIMITER_PROPERTY = "\\%\\@\\|\\@\\%";

        public string Name { get; set; }
        public DataTableColumnDataType Type { get; set; }

        public static string Serialize(DataTableSourceDataColumnVO column)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(column.Name);
            sb.Append(DELIMITER_PROPERTY);
            sb.Append((int)column.Type);

            return sb.ToString();
        }

        public static DataTableSourceDataColumnVO Deserialize(string data)
        {
            DataTableSourceDataColumnVO column = new DataTableSourceDataColumnVO();

            // A name that contains the delimiter yields extra parts and a wrong Name; text with no
            // delimiter has no second part and throws IndexOutOfRangeException.
            string[] values = Regex.Split(data, ER_DELIMITER_PROPERTY);
            column.Name = values[0];
            column.Type = (DataTableColumnDataType)int.Parse(values[1]);

            return column;
        }
    }
}
