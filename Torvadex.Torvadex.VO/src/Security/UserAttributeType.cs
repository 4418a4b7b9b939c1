/*
 * Names user attributes with fixed numbers 0 through 5, starting with Login.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum UserAttributeType
    { 
        Login = 0,
        Name = 1,
        Email = 2,
        Surname = 3,
        MiddleName = 4,
        ApplicationCode = 5
    } 
}
