namespace MelveRo.Model.DTO.SecurityDTO.Module
{
    /// <summary>
    /// This enumerator represents a {ModuleContextType} that supports any application module feature
    /// </summary>
    public enum ModuleContextType
    {
        /// <summary>
        /// Unknown Context Type, all features are disabled
        /// </summary>
        Unknown = 0x00000000,    // 0

        /// <summary>
        /// Unknown is zero and disables all features, so a default-initialized context enables
        /// none.
        /// </summary>
        Menu = 0x00000001
    }
}
