/*
 * Carries a cube, a user, members grouped by dimension id, and a switch controlling whether actual
 * months may be deleted during a scenario data cleanup.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioContentDataCleanupPersistDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public UserVO User { get; set; }
        /// <summary>
        /// The dictionary has no initializer and stays null until it is set.
        /// </summary>
        public Dictionary<string, List<MemberVO>> MembersByDimensionId { get; set; }
        public bool CanDeleteActualMonths { get; set; }
    }
}
