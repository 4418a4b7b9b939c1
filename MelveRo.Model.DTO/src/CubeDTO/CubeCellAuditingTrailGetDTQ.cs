/*
 * Query for a cell's audit trail by application code and dimension details, with an optional
 * decimal cell value.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeCellAuditingTrailGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public List<CellAuditingTrailDetailDTO> DimensionIds { get; set; }
        public decimal? CellValue { get; set; }
    }
}
