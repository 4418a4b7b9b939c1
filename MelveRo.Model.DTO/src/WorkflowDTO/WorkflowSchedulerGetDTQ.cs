using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// DTQ to Get Scheduler
    /// </summary>
    public class WorkflowSchedulerGetDTQ : QueryDTO
    {

    }
}
