/*
 * Names application features as integer constants, each with an explicitly assigned value and a
 * prefix such as Admin, Manager, Analyst or Planner, so every member is identified by its number
 * rather than by where it sits in the list.
 */
namespace MelveRo.Model.DTO.SecurityDTO.Feature
{
    /// <summary>
    /// {ApplicationFeatureType} is enumeration
    /// Constant {type} value is string of feature type
    /// </summary>
    public enum ApplicationFeatureType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named member and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        Admin_Setup = 1,

        Admin_DataLoad = 2,

        Admin_Security = 3,

        Manager_Model = 4,

        Manager_Workflow = 5,

        Manager_Formula = 6,

        Manager_Form = 7,

        Manager_Scenario = 8,

        Manager_Simulation = 9,

        Manager_Dashboard = 10,

        Manager_SynchronizeReports = 11,

        Manager_Whatif = 12,

        Manager_ProfitabilityAnalysis = 13,

        Manager_FullExcelAddIn = 14,

        Analyst_Workflow = 15,

        Analyst_Report = 16,

        Planner_Workflow = 17,

        Planner_ExcelAddIn = 18,

        Planner_Form = 19,

        /// <summary>
        /// Values do not follow the prefix grouping, since Admin_Users is 20 after the Planner
        /// members; a new member needs an unused number, not its neighbour's next value.
        /// </summary>
        Admin_Users = 20,

        Analyst_Form = 21,

        Manager_Consolidation = 22,

        Analyst_Consolidation = 23,

        Analyst_Consolidation_ViewJournal = 24,

        Analyst_Consolidation_CreateJournal = 25,

        Analyst_Consolidation_CreateUnbalancedJournal = 26,

        Analyst_Consolidation_ApproveJournal = 27,

        Analyst_ReadCellCommentFromIntermediateLevels = 28,

        Analyst_ReadWriteCellCommentFromIntermediateLevels = 29,

        Manager_DataLoadExecute = 30,

        Manager_XBRLAdministrator = 31,

        Analyst_XBRLExport = 32,

        Manager_Security = 33,

        Analyst_ExecuteFormula = 34,

        Manager_DataTable = 35,

        Manager_Process = 36,

        Manager_ProcessStarter = 37,

        Manager_ProcessLane = 38,

        Manager_BPM_ProcessView = 39,

        Manager_BPM_ProcessPublish = 40,

        Planner_BPM_InstanceView = 41,

        Planner_BPM_ActionReject = 42,

        Manager_BPM_ActionStop = 43,

        Planner_BPM_StarterView = 44,

        Planner_EraseFormData = 45,

        Manager_BPM_ActionGrab = 46,

        Manager_Metrics = 47,
        Planner_DataEntryWithoutWorkflowOrBPM = 48,
        Manager_UnlockCube = 49,

        Manager_BPM_ActionTransfer = 50,

        /// <summary>
        /// Values 51 to 59 are unassigned, so casting 55 yields an unnamed value.
        /// </summary>
        Analyst_Dashboard = 60
    }
}
