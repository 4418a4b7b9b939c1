/*
 * Query carrying an SQL statement as text and a UseTransaction flag, which defaults to false, on
 * top of the QueryDTO fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowExecuteActionSqlStatementDTQ : QueryDTO
    {
        public string SqlStatement { get; set; }

        public bool UseTransaction { get; set; }
    }
}
