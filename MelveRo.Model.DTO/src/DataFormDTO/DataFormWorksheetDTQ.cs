/*
 * Adds a DataForm property, null until set, to the base worksheet query.
 */
using MelveRo.Model.DTO.WorksheetDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormWorksheetDTQ : WorksheetDTQ
    {
        public DataFormDTO DataForm { get; set; }
    }
}
