using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// DTQ para consulta de membros de cenário e entidade 
    /// </summary>
    public class WorkflowScenarioAndEntityMembersGetDTQ : QueryDTO
    {
        /// <summary>
        /// Código de instância
        /// </summary>
        public int InstanceCode { get; set; }
    }
}
