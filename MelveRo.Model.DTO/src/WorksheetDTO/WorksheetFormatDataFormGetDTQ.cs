/*
 * Query for data form formats, by form format group code and place, with nullable column and row
 * indexes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatDataFormGetDTQ : QueryDTO
    {
        public int FormFormatGroupCode { get; set; }
        public WorksheetFormatPlaceType Place { get; set; }
        public int? Column { get; set; }
        public int? Row { get; set; }
    }
}
