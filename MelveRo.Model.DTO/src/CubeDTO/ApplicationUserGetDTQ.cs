/*
 * Query for a user's applications by user code or login and by profile. The nullable UserCode and
 * FeatureCode stay null when unset, and both flags default to false.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationUserGetDTQ : QueryDTO
    {
        public long? UserCode { get; set; }
        public string UserLogin { get; set; }
        public UserProfileType MainProfile { get; set; }
        public UserProfileConsolidationType MainProfileConsolidation { get; set; }
        public bool IncludeNone { get; set; }
        public bool First { get; set; }
        public int? FeatureCode { get; set; }
    }
}
