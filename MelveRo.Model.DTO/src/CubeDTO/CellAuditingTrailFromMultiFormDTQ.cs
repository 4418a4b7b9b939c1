/*
 * Query for a cell's audit trail from a multi-form. It holds the same application code, cube and
 * dimension details as CellAuditingTrailFactGetDTQ.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CellAuditingTrailFromMultiFormDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public CubeVO Cube { get; set; }
        public List<CellAuditingTrailDetailDTO> DimensionIds { get; set; }
    }
}
