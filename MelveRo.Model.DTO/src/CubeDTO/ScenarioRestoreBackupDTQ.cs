/*
 * Query object naming an event code, with the application cube, a scenario id, a context filter
 * string and an IsSourceBackup flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioRestoreBackupDTQ : QueryDTO
    {
        public long EventCode { get; set; }
        public CubeVO ApplicationCube { get; set; }
        public int ScenarioId { get; set; }
        public string ContextFilter { get; set; }
        public bool IsSourceBackup { get; set; }
    }
}
