using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// DTQ for data load rest finish process.
    /// </summary>
    public class DataLoadRestFinishDTQ : QueryDTO
    {
        /// <summary>
        /// Code of the rest data load being finished.
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// Response body and HTTP status code are kept as text, as they were received.
        /// </summary>
        public string Response { get; set; }
        public string HttpResponseCode { get; set; }
    }
}
