/*
 * Request naming one workflow instance and one parameter by code, with the new value as a string,
 * on top of the QueryDTO fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class InstanceParameterUpdateDTQ : QueryDTO
    {
        public long InstanceCode { get; set; }

        public int ParameterCode { get; set; }

        public string ParameterValue { get; set; }

        /// <summary>
        /// Gets the base query data through To, then overwrites the three fields with the arguments
        /// before returning the result.
        /// </summary>
        public static InstanceParameterUpdateDTQ Create(QueryDTO query, long instanceCode, int parameterCode, string parameterValue)
        {
            InstanceParameterUpdateDTQ dtq = query.To<InstanceParameterUpdateDTQ>();
            dtq.InstanceCode = instanceCode;
            dtq.ParameterCode = parameterCode;
            dtq.ParameterValue = parameterValue;
            return dtq;
        }
    }
}
