/*
 * Query carrying the settings to change on an existing application, identified by its long code;
 * CubeConsolidationFeature stays null unless set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationUpdateDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }
        public ApplicationWorkflowType WorkflowType { get; set; }
        public bool UseWriteback { get; set; }
        public CubeConsolidationFeatureDTO CubeConsolidationFeature { get; set; }
    }
}
