/*
 * A query naming a data table, a column and two user codes, the current and the new responsible,
 * all as unchecked strings.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessChangeDataTableResponsibleDTQ: QueryDTO
    {
        public string DataTableName { get; set; }
        public string ColumnName { get; set; }
        public string CurrentResponsibleCodeUser { get; set; }
        public string NewResponsibleCodeUser { get; set; }
    }
}
