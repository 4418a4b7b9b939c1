namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    /// <summary>
    /// No members are declared, so Enum.IsDefined is false for every value.
    /// </summary>
    public enum StorageResultType
    {
    }
}
