namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// Where a destination field takes its value: a source column or a constant.
    /// </summary>
    public enum DataLoadDestinationMappingSourceType
    {
    }
}
