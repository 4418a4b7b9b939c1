/*
 * Carries a CubeVO, a FormVO and a WorksheetDTO together in one query, all null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatApplicationApplyDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public FormVO Form { get; set; }
        public WorksheetDTO Worksheet { get; set; }
    }
}
