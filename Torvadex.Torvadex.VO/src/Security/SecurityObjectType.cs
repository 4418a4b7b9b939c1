/*
 * Names 23 security object kinds with fixed values 0 through 22, so each member keeps its number
 * whatever order the members are declared in.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum SecurityObjectType
    {
        /// <summary>
        /// A default-initialised value is 0, which is ByPassFormSecurity rather than an empty or
        /// none marker.
        /// </summary>
        ByPassFormSecurity = 0,
        ByPassReportSecurity = 1,
        WorkflowApplyActionToChildren = 2,
        ReceiveAlertEmailScenarioAndTask = 3,
        WorkflowManageActions = 4,
        ByPassWorkflowSecurity = 5,
        EditFormula = 6,
        AllowImpersonateUser = 7,
        SpecialDrill = 8,
        ViewJournal = 9,
        CreateJournal = 10,
        CreateUnbalancedJournal = 11,
        ApproveJournal = 12,
        ManageJournalTemplate = 13,
        JournalAdministrator = 14,
        ReadCellCommentFromIntermediateLevels = 15,
        ReadWriteCellCommentFromIntermediateLevels = 16,
        Dataload = 17,
        ReportView = 18,
        ExecuteFormulaInForm = 19,
        ModelManager = 20,
        WorkflowEditTasks = 21,
        EraseFormData = 22
    } 
}
