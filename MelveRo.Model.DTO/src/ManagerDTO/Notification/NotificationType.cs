namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    /// <summary>
    /// The process notification types, read from a notification's TypeName by name.
    /// </summary>
    public enum NotificationType
    {
        CubePublish,
        DataLoad,
        ScenarioSimulation,
        PowerBIReportExport,
        DataCleanup,
        ScenarioCopy,
        ScenarioMove
    }
}
