/*
 * A query pairing an ApplicationCode with a list of process codes. The constructor starts
 * ProcessCode as an empty list that callers can fill directly.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessApplicationDTQ: QueryDTO
    {
        public int ApplicationCode { get; set; }
        public List<long> ProcessCode { get; set; }

        public WorkflowProcessApplicationDTQ()
        {
            ProcessCode = new List<long>();
        }
    }
}
