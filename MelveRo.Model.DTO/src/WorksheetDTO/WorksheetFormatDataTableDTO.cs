/*
 * Places a FormatDTO at a data table place, with nullable row and column indexes.
 */
using MelveRo.Model.DTO.FormDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatDataTableDTO
    {
        public WorksheetFormatPlaceType Place { get; set; }
        public int? Row { get; set; }
        public int? Column { get; set; }
        public FormatDTO Format { get; set; }
    }
}
