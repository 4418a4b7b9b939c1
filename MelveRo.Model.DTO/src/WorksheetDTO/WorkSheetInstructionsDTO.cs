/*
 * Bundles column instructions, row data as untyped objects, per-place formatting maps and source
 * properties into one worksheet description.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorkSheetInstructionsDTO
    {
        public List<WorkSheetColumnInstructionDTO> Columns { get; set; }
        public List<object> Data { get; set; }
        public Dictionary<WorksheetFormatPlaceType, Dictionary<string, string>> Formatting { get; set; }
        /// <summary>
        /// Starts as an empty dictionary rather than null, so entries can be added straight away.
        /// </summary>
        public Dictionary<string, string> SourceProperties { get; set; } = new Dictionary<string, string>();
    }
}
