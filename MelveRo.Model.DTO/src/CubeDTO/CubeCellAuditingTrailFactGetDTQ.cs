/*
 * Query for cell audit trail facts by application code and the cell's dimension details.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeCellAuditingTrailFactGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public List<CellAuditingTrailDetailDTO> DimensionIds { get; set; }
    }
}
