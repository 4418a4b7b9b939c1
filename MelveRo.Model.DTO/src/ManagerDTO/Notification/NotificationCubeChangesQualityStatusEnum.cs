namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    /// <summary>
    /// No members are declared, so every value, including 0, is unnamed.
    /// </summary>
    public enum NotificationCubeChangesQualityStatusEnum
    {
    }
}
