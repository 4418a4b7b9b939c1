namespace MelveRo.Model.DTO.WorksheetDTO
{

    /// <summary>
    /// This enumerator represents a {WorksheetTabSourceListType} of a tab column
    /// </summary>
    public enum WorksheetTabSourceListType
    {
        /// <summary>
        /// Static bahavior of a picklist
        /// </summary>
        Static = 0,

        /// <summary>
        /// Behavior of a parent child relationship
        /// </summary>
        DynamicBasedOnColumn = 1,

        /// <summary>
        /// Behavior of a restriction between columns that are independent of each other
        /// </summary>
        DynamicFiltredByColumn = 2
    }

    /// <summary>
    /// This enumerator represents a {WorksheetTabSourceRuleType} of a tab column
    /// </summary>
    public enum WorksheetTabSourceRuleType
    {
        /// <summary>
        /// The element list result would be restricted
        /// </summary>
        Restrictive = 0,

        /// <summary>
        /// The element list result would not be modified
        /// </summary>
        Informative = 1
    }
}
