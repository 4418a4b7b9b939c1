/*
 * Holds a change handler's inputs: a cell table keyed by row index then column index, the string
 * changes, an offset, the export query and the total row count.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetChangeHandlerContextDTO
    {
        public Dictionary<int, Dictionary<int, string>> Table { get; set; }
        public List<WorksheetChange<string>> Changes { get; set; }
        public int Offset { get; set; }
        public WorksheetExportDTQ Query { get; set; }
        public int TotalRowCount { get; set; }       
    }
}
