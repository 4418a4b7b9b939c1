/*
 * Timing values for one item code: an optional start date of its current run and an optional
 * duration, in seconds, of its last completed run.
 */
using System;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceExecutionTimeDTO
    {
        public int ItemCode { get; set; }

        public DateTime? CurrentStartDate { get; set; }

        public long? LastCompletedDurationSeconds { get; set; }
    }
}
