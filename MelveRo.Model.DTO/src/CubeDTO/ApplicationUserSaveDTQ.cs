/*
 * Query for saving a user's application assignments, split into four lists of ApplicationUserDTO
 * entries.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationUserSaveDTQ : QueryDTO
    {
        public long UserCode { get; set; }
        public List<ApplicationUserDTO> UserApplications { get; set; }
        public List<ApplicationUserDTO> UserApplicationsDelete { get; set; }
        public List<ApplicationUserDTO> UserApplicationsUpdate { get; set; }
        public List<ApplicationUserDTO> UserApplicationsSave { get; set; }

        /// <summary>
        /// Creates all four lists empty, so code can add entries or iterate without null checks
        /// unless a caller replaces a list with null.
        /// </summary>
        public ApplicationUserSaveDTQ()
        {
            UserApplications = new List<ApplicationUserDTO>();
            UserApplicationsDelete = new List<ApplicationUserDTO>();
            UserApplicationsUpdate = new List<ApplicationUserDTO>();
            UserApplicationsSave = new List<ApplicationUserDTO>();
        }
    }
}
