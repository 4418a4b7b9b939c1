using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Query para publicacao de workflow
    /// </summary>
    public class WorkflowProcessPublishDTQ : QueryDTO
    {
        /// <summary>
        /// Chave do workflow
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Objeto serializado
        /// </summary>
        public string Serialized { get; set; }
    }
}
