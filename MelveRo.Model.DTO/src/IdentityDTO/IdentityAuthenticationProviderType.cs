/*
 * Declares an enum with no named members; only numeric values exist.
 */
namespace MelveRo.Model.DTO.IdentityDTO
{
    public enum IdentityAuthenticationProviderType
    {
    }
}
