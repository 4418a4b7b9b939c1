/*
 * Describes a scenario copy within an application: a new name, a first and a second source
 * scenario, each with start and end member ids, optional filters, and two flags.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ProfitabilityAnalysisDTO
{
    public partial class DuplicateScenarioSimpleDTQ : QueryDTO
    {
        #region Public Properties
        public long ApplicationCode { get; set; }
        public string NewScenarioName { get; set; }
        public string ScenarioToBeCopiedId { get; set; }
        public string StartMemberId { get; set; }
        public string EndMemberId { get; set; }
        public string SecondScenarioToBeCopiedId { get; set; }
        public string SecondStartMemberId { get; set; }
        public string SecondEndMemberId { get; set; }
        public List<FormFilterDTO> Filters { get; set; }
        public bool CopyDataTableData { get; set; }
        /// <summary>
        /// Defaults to true, while CopyDataTableData defaults to false and Filters to null.
        /// </summary>
        public bool RedirectAfterCreated { get; set; } = true;
        #endregion
    }
}
