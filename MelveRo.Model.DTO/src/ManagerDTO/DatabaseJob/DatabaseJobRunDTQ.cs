/*
 * Query that names a database job by a GUID string and optionally carries parameter values keyed
 * by integer.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.DatabaseJob
{
    public class DatabaseJobRunDTQ : QueryDTO
    {
        public string JobGuid { get; set; }
        public Dictionary<int, string> ParametersValues { get; set; }

        /// <summary>
        /// Builds the command from the given query through To&lt;T&gt;(), then sets the job GUID
        /// without any format check. The parameter map stays null when it is omitted.
        /// </summary>
        public static DatabaseJobRunDTQ Create(QueryDTO query, string jobGuid, Dictionary<int, string> parametersValues = null)
        {
            var command = query.To<DatabaseJobRunDTQ>();
            command.JobGuid = jobGuid;
            command.ParametersValues = parametersValues;
            return command;
        }
    }
}
