/*
 * Lists service provider kinds; None is 0, so an unset value reads as None.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum ServiceProviderType
    { 
        None = 0,
        SAML = 1
    } 
}
