using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// DTQ for data load rest execute and simulate executions.
    /// </summary>
    public class DataLoadRestExecuteDTQ : QueryDTO
    {
        /// <summary>
        /// Flag passed with rest execute and simulate runs.
        /// </summary>
        public bool AlwaysSuccess { get; set; }
    }
}
