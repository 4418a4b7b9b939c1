/*
 * Query filtering by a list of long process group codes; the constructor creates an empty list, so
 * callers can add codes directly.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowFilterProcessCodeDTQ : QueryDTO
    {
        public List<long> ProcessGroupCode { get; set; }

        public WorkflowFilterProcessCodeDTQ()
        {
            ProcessGroupCode = new List<long>();
        }
    }
}
