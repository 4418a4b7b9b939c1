/*
 * Query carrying a holiday code and date on top of the QueryDTO fields.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowHolidayDTQ : QueryDTO
    {
        public int Code { get; set; }

        public DateTime Date { get; set; }
    }
}
