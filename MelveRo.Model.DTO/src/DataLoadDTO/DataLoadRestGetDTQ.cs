using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// DTQ for data load rest get operations.
    /// </summary>
    public class DataLoadRestGetDTQ : QueryDTO
    {
        /// <summary>
        /// When set, the query is limited to loads ready to execute.
        /// </summary>
        public bool OnlyReadyToExecute { get; set; }
    }
}
