/*
 * Holds one row's index and its cells, where Cells starts as an empty list.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetIORowDTO
    {
        public int Index { get; set; }
        public List<WorksheetIOCellDTO> Cells { get; set; } = new List<WorksheetIOCellDTO>();
    }
}
