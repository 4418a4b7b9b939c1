/*
 * Carries only the long code of the profitability analysis to delete.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ProfitabilityAnalysisDTO
{
    public partial class ProfitabilityAnalysisDeleteDTQ : QueryDTO
    {
        #region Public Properties
        public long Code { get; set; }
        #endregion
    }
}
