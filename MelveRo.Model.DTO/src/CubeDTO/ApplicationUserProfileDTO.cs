/*
 * Describes one application from a user's view: its code, name and type, plus the user's profile
 * type there and that profile's name.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationUserProfileDTO
    {
        public int ApplicationCode { get; set; }
        public string ApplicationName { get; set; }
        public ApplicationType ApplicationType { get; set; }
        public UserProfileType ApplicationUserProfileType { get; set; }
        public string ApplicationUserProfileTypeName { get; set; }
    }
}
