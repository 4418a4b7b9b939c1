/*
 * Token authorization kinds; Calendar is the sole member and also the default 0.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum UserTokenAuthorizationType
    { 
        Calendar = 0
    } 
}
