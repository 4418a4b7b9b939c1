/*
 * Describes one parameter of a data table: name, type, text value, optional subtype and dimension
 * ID. Static helpers turn types and subtypes into strings and back. GetFormattedValue writes a
 * value in a culture-neutral stored form, and GetShowValue turns that stored form into text for a
 * UI culture. From and To convert to and from DataLoadParameterVO by matching enum names.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.DataLoad;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// Value Object DataTableParameterVO
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataTableParameterVO
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public int ApplicationCode { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DataTableParameterType Type { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public DataTableParameterSubTypeVO? SubType { get; set; }

        [DataMember]
        public string DimensionID { get; set; }

        /// <summary>
        /// The dimension ID starts as an empty string rather than null, and the type starts as
        /// Text.
        /// </summary>
        public DataTableParameterVO()
        {
            this.Type = DataTableParameterType.Text;
            this.DimensionID = string.Empty;
        }

        /// <summary>
        /// Matching is case-sensitive, and any unknown or null string falls to Text: "date" gives
        /// Text, not Date.
        /// </summary>
        public static DataTableParameterType DataLoadParameterTypeFromString(string type)
        {
            switch (type)
            {
                case "Date":
                    return DataTableParameterType.Date;
                case "Decimal":
                    return DataTableParameterType.Decimal;
                case "Integer":
                    return DataTableParameterType.Integer;
                case "Text":
                    return DataTableParameterType.Text;
                default:
                    return DataTableParameterType.Text;
            }
        }

        /// <summary>
        /// The lowercase "text" in the default branch is returned only for values outside the four
        /// named members, such as a cast integer. Passing it back to
        /// DataLoadParameterTypeFromString also gives Text, through that method's default.
        /// </summary>
        public static string DataLoadParameterTypeToString(DataTableParameterType type)
        {
            switch (type)
            {
                case DataTableParameterType.Date:
                    return "Date";
                case DataTableParameterType.Decimal:
                    return "Decimal";
                case DataTableParameterType.Integer:
                    return "Integer";
                case DataTableParameterType.Text:
                    return "Text";
                default:
                    return "text";
            }
        }

        /// <summary>
        /// Unknown or null strings fall back to Member, the same value the default branch of
        /// ParameterSubTypeToString returns.
        /// </summary>
        public static DataTableParameterSubTypeVO ParameterSubTypeFromString(string type)
        {
            switch (type)
            {
                case "Member":
                    return DataTableParameterSubTypeVO.Member;
                case "Attribute":
                    return DataTableParameterSubTypeVO.Attribute;
                case "MemberID":
                    return DataTableParameterSubTypeVO.MemberID;
                default:
                    return DataTableParameterSubTypeVO.Member;
            }
        }

        public static string ParameterSubTypeToString(DataTableParameterSubTypeVO type)
        {
            switch (type)
            {
                case DataTableParameterSubTypeVO.Member:
                    return "Member";
                case DataTableParameterSubTypeVO.Attribute:
                    return "Attribute";
                case DataTableParameterSubTypeVO.MemberID:
                    return "MemberID";
                default:
                    return "Member";
            }
        }

        /// <summary>
        /// Produces the stored form of a value. A Date is parsed with the current culture and
        /// written as yyyy-MM-dd. A Decimal is parsed with the current culture and written with
        /// en-US formatting, so under a culture with a comma separator "1,5" becomes "1.5". Other
        /// types pass through unchanged. A value that cannot be parsed throws FormatException.
        /// </summary>
        public static string GetFormattedValue(string value, DataTableParameterType type)
        {
            var aux = value;
            switch (type)
            {
                case DataTableParameterType.Date:
                    aux = DateTime.Parse(aux).ToString("yyyy-MM-dd");
                    break;
                case DataTableParameterType.Decimal:
                    aux = decimal.Parse(aux).ToString(CultureInfo.GetCultureInfo("en-US"));
                    break;
                default:
                    break;
            }

            return aux;
        }

        /// <summary>
        /// Reverses GetFormattedValue and expects its output: a Date must be exactly yyyy-MM-dd,
        /// and a Decimal must use en-US formatting. For example "1234.5" with cultureUI "de-DE"
        /// gives "1234,5". Text and Integer pass through unchanged. An unknown culture name throws
        /// CultureNotFoundException.
        /// </summary>
        public static string GetShowValue(string value, DataTableParameterType type, string cultureUI)
        {
            var aux = value;
            switch (type)
            {
                case DataTableParameterType.Date:
                    aux = DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                        .ToString(new CultureInfo(cultureUI).DateTimeFormat.ShortDatePattern);
                    break;
                case DataTableParameterType.Decimal:
                    aux = decimal.Parse(value, CultureInfo.GetCultureInfo("en-US")).ToString(new CultureInfo(cultureUI).NumberFormat);
                    break;
            }

            return aux;
        }

        /// <summary>
        /// Every member is a value type or a string, so this member-by-member copy is fully
        /// independent of the source.
        /// </summary>
        public DataTableParameterVO Clone()
        {
            return new DataTableParameterVO
            {
                Code = this.Code,
                ApplicationCode = this.ApplicationCode,
                Name = this.Name,
                Type = this.Type,
                Value = this.Value,
                SubType = this.SubType,
                DimensionID = this.DimensionID
            };
        }

        /// <summary>
        /// Returns null for null input. The type and subtype are converted by enum name, so a name
        /// that DataLoadParameterTypeFromString does not recognise becomes Text, and one that
        /// ParameterSubTypeFromString does not recognise becomes Member.
        /// </summary>
        public static DataTableParameterVO From(DataLoadParameterVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new DataTableParameterVO
            {
                Code = dto.Code,
                ApplicationCode = dto.ApplicationCode,
                Name = dto.Name,
                Type = DataLoadParameterTypeFromString(dto.Type.ToString()),
                Value = dto.Value,
                SubType = dto.SubType.HasValue ? ParameterSubTypeFromString(dto.SubType.Value.ToString()) : null,
                DimensionID = dto.DimensionID
            };
        }

        /// <summary>
        /// Returns null for null input. Enum.Parse matches by member name, so a name with no member
        /// of the same name in DataLoadParameterType or ParameterSubTypeVO throws ArgumentException
        /// instead of falling back to a default.
        /// </summary>
        public static DataLoadParameterVO To(DataTableParameterVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new DataLoadParameterVO
            {
                Code = dto.Code,
                ApplicationCode = dto.ApplicationCode,
                Name = dto.Name,
                Type = (DataLoadParameterType)Enum.Parse(typeof(DataLoadParameterType), dto.Type.ToString()),
                Value = dto.Value,
                SubType = dto.SubType.HasValue
                    ? ((ParameterSubTypeVO?)Enum.Parse(typeof(ParameterSubTypeVO), dto.SubType.ToString()))
                    : null,
                DimensionID = dto.DimensionID
            };
        }
    }
}
