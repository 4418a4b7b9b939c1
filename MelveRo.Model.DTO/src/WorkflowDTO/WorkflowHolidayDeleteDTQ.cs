/*
 * Query listing holiday codes to delete; the list starts empty, never null, unless a caller
 * assigns null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowHolidayDeleteDTQ : QueryDTO
    {
        public List<int> Codes { get; set; } = new List<int>();
    }
}
