/*
 * Plain data holder pairing a logout flag with a provider name string.
 */
namespace MelveRo.Model.DTO.IdentityDTO
{
    public class IdentityAuthenticationLogoutDTO
    {
        public bool Logout { get; set; }
        public string Provider { get; set; }
    }
}
