/*
 * Holiday record with an int code, a DateTime date and a description.
 */
using System;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowHolidayDTO
    {
        public int Code { get; set; }

        public DateTime Date { get; set; }

        public string Description { get; set; }
    }
}
