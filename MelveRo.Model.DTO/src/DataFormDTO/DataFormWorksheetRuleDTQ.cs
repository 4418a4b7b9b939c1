/*
 * Adds a DataForm property, null until set, to the worksheet rule query.
 */
using MelveRo.Model.DTO.WorksheetDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormWorksheetRuleDTQ : WorksheetRuleDTQ
    {
        public DataFormDTO DataForm { get; set; }
    }
}
