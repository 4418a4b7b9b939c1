/*
 * Adds a data form and an EmptyColumns list of ints to the worksheet aggregate query; both stay
 * null until set.
 */
using MelveRo.Model.DTO.WorksheetDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormWorksheetAggregateDTQ : WorksheetAggregateDTQ
    {
        public DataFormDTO DataForm { get; set; }
        public List<int> EmptyColumns { get; set; }
    }
}
