namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Agendamento de Workflow
    /// </summary>
    public class WorkflowSchedulerDTO : WorkflowSchedulerVO
    {
        /// <summary>
        /// Ouve erro na última execução
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// Indica se o agendador está em execução agora
        /// </summary>
        public bool IsRunning { get; set; }

        /// <summary>
        /// Nome do usuário que disparou a execução do Workflow
        /// </summary>
        public string StarterName { get; set; }

        /// <summary>
        /// Indica a presença de execucoes no histórico
        /// </summary>
        public bool HasHistory { get; set; }
    }
}
