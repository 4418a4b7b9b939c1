using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    /// <summary>
    /// Base of the requests that run a worksheet rule.
    /// </summary>
    public class WorksheetRuleDTQ : QueryDTO
    {
    }
}
