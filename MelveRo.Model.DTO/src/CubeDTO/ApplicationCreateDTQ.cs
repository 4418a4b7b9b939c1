/*
 * Query carrying what is needed to create an application. ConsolidationFeature holds currency and
 * elimination settings and stays null unless the caller sets it, while UseWriteback defaults to
 * false.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationCreateDTQ : QueryDTO
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public ApplicationType Type { get; set; }
        public ApplicationWorkflowType WorkflowType { get; set; }
        public string Culture { get; set; }
        public bool UseWriteback { get; set; }
        public string Template { get; set; }
        public CubeConsolidationFeatureDTO ConsolidationFeature { get; set; }
    }
}
