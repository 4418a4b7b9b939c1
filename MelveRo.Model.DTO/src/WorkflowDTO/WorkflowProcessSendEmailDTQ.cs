using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Query para envio de e-mail de processo
    /// </summary>
    public class WorkflowProcessSendEmailDTQ: QueryDTO
    {
        /// <summary>
        /// Objeto com dados de workflow process envolvidos na ação
        /// </summary>
        public WorkflowProcessVO Process { get; set; }

        /// <summary>
        /// Instancia envolvida na ação
        /// </summary>
        public WorkflowInstanceVO Instance { get; set; }

        /// <summary>
        /// Destinatario
        /// </summary>
        public string To { get; set; }

        /// <summary>
        /// CC
        /// </summary>
        public string Cc { get; set; }

        /// <summary>
        /// Assunto
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Corpo
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Retorna um novo queryDTO
        /// </summary>
        /// <param name="query"></param>
        /// <param name="process"></param>
        /// <param name="instance"></param>
        /// <param name="to"></param>
        /// <param name="cc"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public static WorkflowProcessSendEmailDTQ Create(QueryDTO query, WorkflowProcessVO process, WorkflowInstanceVO instance, string to, string cc, string subject, string body)
        {
            // The new query starts from the incoming query via To, so whatever that conversion
            // carries over is kept. The workflow-specific fields are then set on top of it.
            WorkflowProcessSendEmailDTQ dto = query.To<WorkflowProcessSendEmailDTQ>();

            // All values are stored exactly as given, with no checks. A null or empty recipient,
            // copy, subject or body passes through unchanged, and so do null process or instance
            // objects.
            dto.Process = process;
            dto.Instance = instance;
            dto.To = to;
            dto.Cc = cc;
            dto.Subject = subject;
            dto.Body = body;

            return dto;
        }
    }
}
