/*
 * Carries a profitability analysis code and the name for its clone, with each property wrapping a
 * private field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ProfitabilityAnalysisDTO
{
    public partial class ProfitabilityAnalysisCloneDTQ : QueryDTO
    {
        #region Private Members
        private long _profitabilityAnalysisCode;
        private string _name;
        #endregion

        #region Public Properties
        public long ProfitabilityAnalysisCode { get => _profitabilityAnalysisCode; set => _profitabilityAnalysisCode = value; }
        public string Name { get => _name; set => _name = value; }
        #endregion
    }
}
