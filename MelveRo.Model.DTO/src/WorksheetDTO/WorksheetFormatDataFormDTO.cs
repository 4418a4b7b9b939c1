/*
 * Ties a FormatDTO to a data form place, with a code, a group code, and nullable Row and Column
 * indexes.
 */
using MelveRo.Model.DTO.FormDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatDataFormDTO
    {
        public int Code { get; set; }
        public int GroupCode { get; set; }
        public WorksheetFormatPlaceType Place { get; set; }
        public int? Column { get; set; }
        public int? Row { get; set; }
        public FormatDTO Format { get; set; }
    }
}
