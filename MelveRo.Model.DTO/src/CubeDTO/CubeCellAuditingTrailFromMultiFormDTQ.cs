/*
 * Query for a cell's audit trail in a multi-form, naming the form by string and carrying its table
 * cell.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeCellAuditingTrailFromMultiFormDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public string MultiForm { get; set; }
        public MultiFormTableCellVO Cell { get; set; }
    }
}
