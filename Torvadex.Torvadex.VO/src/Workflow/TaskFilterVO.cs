/*
 * Carries search criteria for tasks and has no logic of its own. The nullable numbers and dates
 * and the strings can be left unset. Descendants, OnlyDeadlinedTasks and DaysDeadlined always hold
 * a value, which defaults to false and 0.
 */
using System;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class TaskFilterVO
    {
        public int? ApplicationCode { get; set; }
        public int? Scenario { get; set; }
        public string Name { get; set; }
        public DateTime? PlannerStartDate { get; set; }
        public DateTime? PlannerEndDate { get; set; }
        public DateTime? ReviewerStartDate { get; set; }
        public DateTime? ReviewerEndDate { get; set; }
        public string Planner { get; set; }
        public string Reviewer { get; set; }
        public int? Entity { get; set; }
        public string ObjectType { get; set; }
        public string ObjectCode { get; set; }
        public string ObjectName { get; set; }
        public bool Descendants { get; set; }
        public string Description { get; set; }
        public int? ProcessObjectCode { get; set; }
        public bool OnlyDeadlinedTasks { get; set; }
        public string TaskState { get; set; }
        public int DaysDeadlined { get; set; }
        public string Responsible { get; set; }
    }
}
