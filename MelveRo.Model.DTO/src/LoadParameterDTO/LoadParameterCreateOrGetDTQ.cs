/*
 * Query carrying an optional code, an optional application code and a name, with a factory that
 * builds it from an existing query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterCreateOrGetDTQ : QueryDTO
    {
        public int? Code { get; set; }
        public int? ApplicationCode { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Builds the command from the given query through its To&lt;T&gt;() conversion, then
        /// overwrites the three fields; null codes are stored as null.
        /// </summary>
        public static LoadParameterCreateOrGetDTQ Create(QueryDTO query, int? code, int? applicationCode, string name)
        {
            var command = query.To<LoadParameterCreateOrGetDTQ>();
            command.Code = code;
            command.ApplicationCode = applicationCode;
            command.Name = name;
            return command;
        }
    }
}
