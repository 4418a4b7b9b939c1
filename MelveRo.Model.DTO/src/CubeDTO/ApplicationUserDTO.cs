/*
 * Pairs an integer application code with the user's profile type in it.
 */
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationUserDTO
    {
        public int ApplicationCode { get; set; }
        public UserProfileType UserProfileType { get; set; }
    }
}
