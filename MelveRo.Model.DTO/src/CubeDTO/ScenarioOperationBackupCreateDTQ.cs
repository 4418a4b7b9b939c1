/*
 * Query object bundling a scenario event with per-dimension member collections and an
 * IsSourceBackup flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioOperationBackupCreateDTQ : QueryDTO
    {
        public ScenarioEventDTO ScenarioEvent { get; set; }
        public List<DimensionMemberCollectionDTO> DimensionsMemberCollection { get; set; }
        public bool IsSourceBackup { get; set; }
    }
    
}
