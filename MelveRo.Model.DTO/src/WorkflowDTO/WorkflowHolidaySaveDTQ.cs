/*
 * Query holding a batch of holidays to save; the list starts empty, so callers add entries without
 * creating it.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowHolidaySaveDTQ : QueryDTO
    {
        public List<WorkflowHolidaySaveDTO> WorkflowHolidays { get; set; } = new List<WorkflowHolidaySaveDTO>();
    }
}
