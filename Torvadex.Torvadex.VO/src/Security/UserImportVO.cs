/*
 * Maps each user import column type to two strings: a localized label fetched from Message and a
 * code formed by '@' plus a key. Both switches cover the same fourteen values and return an empty
 * string for any other value. The label key and the code key match in every case, including the
 * two main-profile types, which use the LicenseeProfile keys rather than their own names.
 */
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO.Security
{
    public class UserImportVO
    {
        /// <summary>
        /// Profile, Login, Email, Password and Active use Message.getWord; every other listed type
        /// uses Message.getText.
        /// </summary>
        public static string GetUserImportColumnTypeDescription(UserImportColumnType type)
        {

            switch (type)
            {
                case UserImportColumnType.ApplicationCode:
                    return Message.getText("ApplicationCode");
                case UserImportColumnType.Profile:
                    return Message.getWord("Profile");
                case UserImportColumnType.Login:
                    return Message.getWord("Login");
                case UserImportColumnType.FirstName:
                    return Message.getText("FirstName");
                case UserImportColumnType.MiddleName:
                    return Message.getText("MiddleName");
                case UserImportColumnType.LastName:
                    return Message.getText("LastName");
                case UserImportColumnType.Email:
                    return Message.getWord("Email");
                case UserImportColumnType.Password:
                    return Message.getWord("Password");
                case UserImportColumnType.PasswordExpiration:
                    return Message.getText("PasswordExpiration");
                case UserImportColumnType.ExpiredPassword:
                    return Message.getText("ExpiredPassword");
                case UserImportColumnType.Active:
                    return Message.getWord("Active");
                case UserImportColumnType.MultiAppAdmin:
                    return Message.getText("MultiAppAdmin");
                case UserImportColumnType.MainProfile:
                    return Message.getText("LicenseeProfilePlanning");
                case UserImportColumnType.MainProfileConsolidation:
                    return Message.getText("LicenseeProfileConsolidation");
                // Any value not listed, including a new enum value, gets an empty label rather
                // than an exception.
                default:
                    return string.Empty;
            }
        }

        public static string GetUserImportColumnTypeCode(UserImportColumnType type)
        {

            switch (type)
            {
                case UserImportColumnType.ApplicationCode:
                    return "@ApplicationCode";
                case UserImportColumnType.Profile:
                    return "@Profile";
                case UserImportColumnType.Login:
                    return "@Login";
                case UserImportColumnType.FirstName:
                    return "@FirstName";
                case UserImportColumnType.MiddleName:
                    return "@MiddleName";
                case UserImportColumnType.LastName:
                    return "@LastName";
                case UserImportColumnType.Email:
                    return "@Email";
                case UserImportColumnType.Password:
                    return "@Password";
                case UserImportColumnType.PasswordExpiration:
                    return "@PasswordExpiration";
                case UserImportColumnType.ExpiredPassword:
                    return "@ExpiredPassword";
                case UserImportColumnType.Active:
                    return "@Active";
                case UserImportColumnType.MultiAppAdmin:
                    return "@MultiAppAdmin";
                case UserImportColumnType.MainProfile:
                    return "@LicenseeProfilePlanning";
                case UserImportColumnType.MainProfileConsolidation:
                    return "@LicenseeProfileConsolidation";
                // Unlisted values give an empty string, not '@' alone, so callers can test the
                // result against string.Empty.
                default:
                    return string.Empty;
            }
        }
    }
}
