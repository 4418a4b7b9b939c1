namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    /// <summary>
    /// What a user can do from a notification; None is 0, the value when no action is set.
    /// </summary>
    public enum NotificationActionType
    {
        None,
        Open,
        Download
    }
}
