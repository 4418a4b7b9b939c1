namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Objeto para retorno de erros de validação de processo
    /// </summary>
    public class WorkflowProcessValidationErrorVO
    {
        /// <summary>
        /// Mensagem
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Código do item
        /// </summary>
        public long? ItemCode { get; set; }
    }
}
