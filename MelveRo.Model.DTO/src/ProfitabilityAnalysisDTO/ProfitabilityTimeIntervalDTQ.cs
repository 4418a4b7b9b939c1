/*
 * Asks for a time interval within an application, bounded by string start and end codes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ProfitabilityAnalysisDTO
{
    public partial class ProfitabilityTimeIntervalDTQ : QueryDTO
    {
        #region Public Properties
        public long ApplicationCode { get; set; }
        public string StartCode { get; set; }
        public string EndCode { get; set; }
        #endregion
    }
}
