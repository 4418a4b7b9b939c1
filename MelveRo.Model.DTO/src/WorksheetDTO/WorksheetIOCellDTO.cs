/*
 * Holds one cell's index and its content as a string.
 */
using System;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetIOCellDTO
    {
        public int Index { get; set; }
        public string StringContent { get; set; }
    }
}
