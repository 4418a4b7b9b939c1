namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    /// <summary>
    /// What a user can do from a notification.
    /// </summary>
    public enum NotificationActionType
    {
    }
}
