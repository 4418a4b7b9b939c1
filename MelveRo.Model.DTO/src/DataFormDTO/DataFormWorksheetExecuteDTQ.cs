/*
 * Adds a DataForm property, null until set, to the worksheet execute query.
 */
using MelveRo.Model.DTO.WorksheetDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormWorksheetExecuteDTQ : WorksheetExecuteDTQ
    {
        public DataFormDTO DataForm { get; set; }
    }
}
