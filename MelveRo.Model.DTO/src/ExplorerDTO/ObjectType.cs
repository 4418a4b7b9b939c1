namespace MelveRo.Model.DTO.ExplorerDTO
{
    /// <summary>
    /// Kind of an explorer object.
    /// </summary>
    public enum ObjectType
    {
    }
}
