/*
 * Carries a DataFormDTO and a WorksheetDTO together in one query, both null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatDataTableApplyDTQ : QueryDTO
    {
        public MelveRo.Model.DTO.DataFormDTO.DataFormDTO DataForm { get; set; }
        public WorksheetDTO Worksheet { get; set; }
    }
}
