namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    /// <summary>
    /// The states a notification type has a message for.
    /// </summary>
    public enum NotificationStateType
    {
        Error
    }
}
