using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// DTQ for process run data load.
    /// </summary>
    public class DataLoadProcessRunDTQ : QueryDTO
    {
        /// <summary>
        /// Code of the data load object whose process is to be run.
        /// </summary>
        public int DataLoadObjectCode { get; set; }
    }
}
