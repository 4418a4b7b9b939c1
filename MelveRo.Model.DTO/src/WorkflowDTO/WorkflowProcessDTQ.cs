using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Use this DTO to get parameters preset for new process
    /// </summary>
    public class WorkflowProcessDTQ : QueryDTO
    {
        /// <summary>
        /// Both codes are nullable, so either one may be left out.
        /// </summary>
        public long? ProcessCode { get; set; }
        public int? DataTableCode { get; set; }
    }
}
