/*
 * Load parameter record, plus static helpers that turn its type and subtype enums into strings and
 * back. The string forms are the case-sensitive enum member names, except that the MemberId
 * subtype is written MemberID. Parsing never throws: unknown or null strings fall back to Text or
 * Member.
 */
namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterDTO
    {
        public int? Code { get; set; }
        public long? ExplorerParentCode { get; set; }
        public int ApplicationCode { get; set; }
        public string Name { get; set; }
        public LoadParameterType Type { get; set; }
        public LoadParameterSubType SubType { get; set; }
        public string DimensionName { get; set; }
        public string Hierarchy { get; set; }
        public string MemberId { get; set; }
        public string Attribute { get; set; }
        public bool DataMember { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Matches exact, case-sensitive names, so "Date" gives Date but "date" or null falls to
        /// the default and gives Text.
        /// </summary>
        public static LoadParameterType LoadParameterTypeFromString(string type)
        {
            switch (type)
            {
                case nameof(LoadParameterType.Date):
                    return LoadParameterType.Date;

                case nameof(LoadParameterType.Decimal):
                    return LoadParameterType.Decimal;

                case nameof(LoadParameterType.Integer):
                    return LoadParameterType.Integer;

                case nameof(LoadParameterType.Text):
                    return LoadParameterType.Text;

                default:
                    return LoadParameterType.Text;
            }
        }

        /// <summary>
        /// The four named values return their exact member names. Any other numeric value of the
        /// enum returns lowercase "text", which LoadParameterTypeFromString still reads back as
        /// Text through its default.
        /// </summary>
        public static string LoadParameterTypeToString(LoadParameterType type)
        {
            switch (type)
            {
                case LoadParameterType.Date:
                    return nameof(LoadParameterType.Date);

                case LoadParameterType.Decimal:
                    return nameof(LoadParameterType.Decimal);

                case LoadParameterType.Integer:
                    return nameof(LoadParameterType.Integer);

                case LoadParameterType.Text:
                    return nameof(LoadParameterType.Text);

                default:
                    return "text";
            }
        }

        /// <summary>
        /// Case-sensitive: "MemberID" maps to MemberId, while "MemberId" or "memberid" fall to the
        /// default and give Member, as null does.
        /// </summary>
        public static LoadParameterSubType LoadParameterSubTypeFromString(string type)
        {
            switch (type)
            {
                case nameof(LoadParameterSubType.Member):
                    return LoadParameterSubType.Member;

                case nameof(LoadParameterSubType.Attribute):
                    return LoadParameterSubType.Attribute;

                case "MemberID":
                    return LoadParameterSubType.MemberId;

                default:
                    return LoadParameterSubType.Member;
            }
        }

        /// <summary>
        /// Returns "MemberID" for MemberId, so the value round-trips through
        /// LoadParameterSubTypeFromString. Unlisted enum values return null.
        /// </summary>
        public static string LoadParameterSubTypeToString(LoadParameterSubType type)
        {
            switch (type)
            {
                case LoadParameterSubType.Member:
                    return nameof(LoadParameterSubType.Member);

                case LoadParameterSubType.Attribute:
                    return nameof(LoadParameterSubType.Attribute);

                case LoadParameterSubType.MemberId:
                    return "MemberID";

                default:
                    return null;
            }
        }
    }
}
