/*
 * Workflow states numbered 0 to 9, where Undefined is the default 0; planning and review each have
 * separate deadlining and deadlined members.
 */
namespace Torvadex.Torvadex.VO.Workflow
{
    public enum WorkflowStateType
    {
        Undefined = 0,
        Waiting = 1,
        Unsubmitted = 2,
        Planning = 3,
        PlanningDeadlining = 4,
        PlanningDeadlined = 5,
        Review = 6,
        ReviewDeadlining = 7,
        ReviewDeadlined = 8,
        Approved = 9,
    } 
}
