using System;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Execução de agendamento de Workflow
    /// </summary>
    public class WorkflowSchedulerExecutionVO
    {
        /// <summary>
        /// Chave
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Chave do agendamento
        /// </summary>
        public int ScheduleCode { get; set; }

        /// <summary>
        /// Lugar de execucao
        /// </summary>
        public string CurrentAgent { get; set; }

        /// <summary>
        /// Chave da instância
        /// </summary>
        public int? InstanceCode { get; set; }

        /// <summary>
        /// Inicio da execucao
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Fim da execução
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Execucao com error
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Indica se ouve erro
        /// </summary>
        public bool HaErrorMessage { get; set; }
    }
}
