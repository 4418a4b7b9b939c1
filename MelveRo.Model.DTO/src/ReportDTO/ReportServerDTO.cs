/*
 * Pairs a report server entry's external id with its name.
 */
namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerDTO
    {
        public string ExternalId { get; set; }
        public string Name { get; set; }
    }
}
