/*
 * Carries the application code and ID of a dimension to delete.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionDeleteDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }
        public string ID { get; set; }
    }
}
