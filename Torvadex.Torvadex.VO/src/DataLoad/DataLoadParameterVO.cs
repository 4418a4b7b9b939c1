/*
 * Describes a data load parameter: a name, a value kept as a string, a value type, an optional
 * subtype and a dimension id, all exposed to data contract serialization. Static helpers convert
 * the type and subtype enums to and from their names and fall back to a fixed value when given an
 * unknown one. GetFormattedValue turns user input into a stored form, with dates as yyyy-MM-dd and
 * decimals in en-US format. GetShowValue turns that stored form back into text for a given UI
 * culture.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    [DataContract]
    public class DataLoadParameterVO
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public int ApplicationCode { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DataLoadParameterType Type { get; set; }
        [DataMember]
        public string Value { get; set; }
        /// <summary>
        /// Nullable: null means no subtype was chosen, which is different from Member.
        /// </summary>
        [DataMember]
        public ParameterSubTypeVO? SubType { get; set; }
        [DataMember]
        public string DimensionID { get; set; }

        /// <summary>
        /// Type starts as Text and DimensionID as an empty string; Name and Value stay null.
        /// </summary>
        public DataLoadParameterVO()
        {
            Type = DataLoadParameterType.Text;
            DimensionID = string.Empty;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "date", null or any other unknown text returns
        /// Text.
        /// </summary>
        public static DataLoadParameterType DataLoadParameterTypeFromString(string type)
        {
            switch (type)
            {
                case "Date":
                    return DataLoadParameterType.Date;
                case "Decimal":
                    return DataLoadParameterType.Decimal;
                case "Integer":
                    return DataLoadParameterType.Integer;
                case "Text":
                    return DataLoadParameterType.Text;
                default:
                    return DataLoadParameterType.Text;
            }
        }

        /// <summary>
        /// For the four listed values the returned names are the ones
        /// DataLoadParameterTypeFromString accepts, so converting a value to text and back gives
        /// the same value.
        /// </summary>
        public static string DataLoadParameterTypeToString(DataLoadParameterType type)
        {
            switch (type)
            {
                case DataLoadParameterType.Date:
                    return "Date";
                case DataLoadParameterType.Decimal:
                    return "Decimal";
                case DataLoadParameterType.Integer:
                    return "Integer";
                case DataLoadParameterType.Text:
                    return "Text";
                default:
                    return "text";
            }
        }

        /// <summary>
        /// Exact, case-sensitive match; unknown text or null returns Member.
        /// </summary>
        public static ParameterSubTypeVO ParameterSubTypeFromString(string type)
        {
            switch (type)
            {
                case "Member":
                    return ParameterSubTypeVO.Member;
                case "Attribute":
                    return ParameterSubTypeVO.Attribute;
                case "MemberID":
                    return ParameterSubTypeVO.MemberID;
                default:
                    return ParameterSubTypeVO.Member;
            }
        }

        /// <summary>
        /// Each listed subtype maps to the text ParameterSubTypeFromString accepts; any other value
        /// gives "Member".
        /// </summary>
        public static string ParameterSubTypeToString(ParameterSubTypeVO type)
        {
            switch (type)
            {
                case ParameterSubTypeVO.Member:
                    return "Member";
                case ParameterSubTypeVO.Attribute:
                    return "Attribute";
                case ParameterSubTypeVO.MemberID:
                    return "MemberID";
                default:
                    return "Member";
            }
        }

        /// <summary>
        /// Dates are parsed in the current culture and rewritten as yyyy-MM-dd; decimals are parsed
        /// in the current culture and written with en-US formatting, so "1234,5" under a
        /// comma-decimal culture becomes "1234.5". Text and Integer values come back unchanged.
        /// Input that cannot be parsed throws FormatException.
        /// </summary>
        public static string GetFormattedValue(string value, DataLoadParameterType type)
        {
            string newValue = value;
            switch (type)
            {
                case DataLoadParameterType.Date:
                    newValue = DateTime.Parse(value).ToString("yyyy-MM-dd");
                    break;
                case DataLoadParameterType.Decimal:
                    newValue = decimal.Parse(value).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Expects the stored form from GetFormattedValue: dates must be exactly yyyy-MM-dd or
        /// ParseExact throws, and decimals are read as en-US. The output uses cultureUI, so
        /// "1234.5" with "de-DE" becomes "1234,5"; dates use that culture's short date pattern. An
        /// unknown culture name throws.
        /// </summary>
        public static string GetShowValue(string value, DataLoadParameterType type, string cultureUI)
        {
            string newValue = value;
            switch (type)
            {
                case DataLoadParameterType.Date:
                    newValue = DateTime.ParseExact(value, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture).ToString(new System.Globalization.CultureInfo(cultureUI).DateTimeFormat.ShortDatePattern);
                    break;
                case DataLoadParameterType.Decimal:
                    newValue = decimal.Parse(value, System.Globalization.CultureInfo.GetCultureInfo("en-US")).ToString(new System.Globalization.CultureInfo(cultureUI).NumberFormat);
                    break;
            }
            return newValue;
        }
    }
}
