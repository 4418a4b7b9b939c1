/*
 * Names 14 user import columns with explicit values from 0 to 13.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum UserImportColumnType
    { 
        /// <summary>
        /// The default value 0 is ApplicationCode, not a none marker.
        /// </summary>
        ApplicationCode = 0,
        Profile = 1,
        Login = 2,
        FirstName = 3,
        MiddleName = 4,
        LastName = 5,
        Email = 6,
        Password = 7,
        PasswordExpiration = 8,
        ExpiredPassword = 9,
        Active = 10,
        MultiAppAdmin = 11,
        MainProfile = 12,
        MainProfileConsolidation = 13
    } 
}
