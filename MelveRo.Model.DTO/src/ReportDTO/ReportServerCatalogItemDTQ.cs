/*
 * Identifies one catalog item by a string id.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public class ReportServerCatalogItemDTQ : QueryDTO
    {
        public string Id { get; set; }
    }
}
