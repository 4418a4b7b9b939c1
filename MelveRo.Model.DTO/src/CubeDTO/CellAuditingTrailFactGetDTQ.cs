/*
 * Query for fact data of a cell's audit trail, given the application code, the cube and the cell's
 * dimension details.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CellAuditingTrailFactGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public List<CellAuditingTrailDetailDTO> DimensionIds { get; set; }
        public CubeVO Cube { get; set; }
    }
}
