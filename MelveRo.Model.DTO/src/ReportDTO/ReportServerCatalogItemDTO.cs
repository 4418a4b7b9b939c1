namespace MelveRo.Model.DTO.ReportDTO
{
    /// <summary>
    /// An item of the report server catalog.
    /// </summary>
    public class ReportServerCatalogItemDTO
    {
    }
}
