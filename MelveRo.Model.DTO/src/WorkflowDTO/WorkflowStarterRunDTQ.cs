using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Query para executa starter
    /// </summary>
    public class WorkflowStarterRunDTQ : QueryDTO
    {
        /// <summary>
        /// Starter de processo
        /// </summary>
        public WorkflowProcessStarterVO Starter { get; set; }

        /// <summary>
        /// Manager do workflow
        /// </summary>
        public WorkflowExecutionManagerVO Manager { get; set; }

        /// <summary>
        /// Processo de workflow
        /// </summary>
        public WorkflowProcessVO Process { get; set; }
    }
}
