/*
 * Query carrying one WorksheetFormatDTO as FormatChanges, null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatGetDTQ : QueryDTO
    {
        public WorksheetFormatDTO FormatChanges { get; set; }
    }
}
