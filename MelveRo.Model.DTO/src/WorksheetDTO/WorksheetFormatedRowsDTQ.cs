/*
 * Query carrying a DataFormDTO and a list of row value objects, both null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatedRowsDTQ : QueryDTO
    {
        public MelveRo.Model.DTO.DataFormDTO.DataFormDTO DataForm { get; set; }
        public List<WorksheetTabSourceRowVO> Rows { get; set; }
    }
}
