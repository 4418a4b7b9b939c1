/*
 * Query object that carries a data form, worksheet tab source rows and a list of column indexes
 * held as ints.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.WorksheetDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableMasterDetailsButtonsDTQ : QueryDTO
    {
        public List<int> EmptyColumns { get; set; }

        public List<WorksheetTabSourceRowVO> Rows { get; set; }

        public DataFormDTO DataForm { get; set; }
    }
}
