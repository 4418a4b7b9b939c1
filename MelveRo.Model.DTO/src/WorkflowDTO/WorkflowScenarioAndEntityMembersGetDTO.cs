using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// DTO resultado da consulta de membros de cenário e entidade 
    /// </summary>
    public class WorkflowScenarioAndEntityMembersGetDTO : QueryDTO
    {
        /// <summary>
        /// Membro de cenário
        /// </summary>
        public MemberVO Scenario { get; set; }

        /// <summary>
        /// Membro de Entidade
        /// </summary>
        public MemberVO Entity { get; set; }
    }
}
