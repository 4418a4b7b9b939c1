namespace MelveRo.Model.DTO.SecurityDTO.Module
{
    /// <summary>
    /// The profile a module of the menu belongs to.
    /// </summary>
    public enum ModuleType
    {
    }
}
