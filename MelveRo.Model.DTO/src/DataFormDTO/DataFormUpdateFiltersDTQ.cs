/*
 * Query carrying a data table, a list of linked tables and a list of deleted columns; all three
 * stay null until assigned.
 */
using System.Collections.Generic;

using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormUpdateFiltersDTQ : QueryDTO
    {
        public DataTableVO DataTable { get; set; }
        public List<DataTableVO> LinkedDataTables { get; set; }
        public List<DataTableColumnVO> ColumnsDeleted { get; set; }
    }
}
