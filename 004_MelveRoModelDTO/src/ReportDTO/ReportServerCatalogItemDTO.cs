namespace MelveRo.Model.DTO.ReportDTO
{
    /// <summary>
    /// An item of the report server catalog.
    /// </summary>
    public class ReportServerCatalogItemDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public ReportServerCatalogItemType Type { get; set; }
    }
}
