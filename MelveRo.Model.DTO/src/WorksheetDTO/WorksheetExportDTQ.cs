/*
 * Carries what an export works from: string changes, initial rows, a property map, source lists, a
 * filter, a name, and the worksheet type and type code. Each member starts null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetExportDTQ : QueryDTO
    {
        public List<WorksheetChange<string>> Changes { get; set; }
        public List<WorksheetTabSourceRowVO> InitialRows { get; set; }
        public Dictionary<string, string> Properties { get; set; }
        public List<WorksheetTabSourceListVO> Lists { get; set; } 
        public WorksheetFilterDTO Filter { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string TypeCode { get; set; }
    }
}
