/*
 * Identifies a report by its long code together with an integer application code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportGetDTQ : QueryDTO
    {
        #region Public Properties
        public long Code { get; set; }
        public int ApplicationCode { get; set; }
        #endregion
    }
}
