//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationTypeDTO
    {
        //Torvadex@begin: Properties
        public long Code { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Texts a notification type uses for each state: running, running with error, finished,
        /// finished with error, canceled, and error.
        /// </summary>
        public string MessageRunning { get; set; }

        public string MessageRunningWithError { get; set; }

        public string MessageFinished { get; set; }

        public string MessageFinishedWithError { get; set; }

        public string MessageCanceled { get; set; }

        public string MessageError { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end

    public static class NotificationTypeExtension 
    {
        /// <summary>
        /// True for six types: DataLoad, ScenarioSimulation, DataCleanup, PowerBIReportExport,
        /// ScenarioCopy and ScenarioMove. Every other type returns false.
        /// </summary>
        public static bool CanCancel(this NotificationType value)
        {
            return value == NotificationType.DataLoad ||
                   value == NotificationType.ScenarioSimulation ||
                   value == NotificationType.DataCleanup ||
                   value == NotificationType.PowerBIReportExport ||
                   value == NotificationType.ScenarioCopy ||
                   value == NotificationType.ScenarioMove;
        }

        /// <summary>
        /// Covers the six cancelable types plus CubePublish, so CubePublish reports progress but
        /// cannot be canceled.
        /// </summary>
        public static bool HasProgress(this NotificationType value)
        {
            return value == NotificationType.CubePublish ||
                   value == NotificationType.DataLoad ||
                   value == NotificationType.ScenarioSimulation ||
                   value == NotificationType.PowerBIReportExport ||
                   value == NotificationType.DataCleanup ||
                   value == NotificationType.ScenarioCopy ||
                   value == NotificationType.ScenarioMove;
        }

        /// <summary>
        /// Lists the same seven types as HasProgress. Each list is written out separately, so
        /// adding a type to one check leaves the others unchanged.
        /// </summary>
        public static bool IsProcessInstance(this NotificationType value)
        { 
            return value == NotificationType.DataLoad ||
                   value == NotificationType.ScenarioSimulation ||
                   value == NotificationType.CubePublish ||
                   value == NotificationType.DataCleanup || 
                   value == NotificationType.PowerBIReportExport ||
                   value == NotificationType.ScenarioCopy ||
                   value == NotificationType.ScenarioMove;
        }
    }
}
//Torvadex@begin: End
