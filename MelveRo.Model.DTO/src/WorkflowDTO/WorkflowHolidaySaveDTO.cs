/*
 * Holiday to save; Code is a nullable int, so a holiday can be sent without a code.
 */
using System;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowHolidaySaveDTO
    {
        public int? Code { get; set; }

        public DateTime Date { get; set; }

        public string Description { get; set; }
    }
}
