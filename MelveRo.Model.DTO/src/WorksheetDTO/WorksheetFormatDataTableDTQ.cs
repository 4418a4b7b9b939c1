/*
 * Holds two data table format queries: one with a list of group codes, and one naming a single
 * form format group code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatDataTableDTQ : QueryDTO
    {
        public List<int> Groups { get; set; }
    }

    public class WorksheetFormatDataTableGroupGetDTQ : QueryDTO
    {
        public int FormFormatGroupCode { get; set; }
    }
    
}
