using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// DTQ for data laod save operation.
    /// </summary>
    public class DataLoadSaveDTQ : QueryDTO
    {
        public int Code { get; set; }
        public long ExplorerObjectCode { get; set; }
        public DataLoadType Type { get; set; }
        /// <summary>
        /// Typed as object, so the configuration is not bound to one class and its shape follows
        /// Type.
        /// </summary>
        public object Configuration { get; set; }
    }
}
