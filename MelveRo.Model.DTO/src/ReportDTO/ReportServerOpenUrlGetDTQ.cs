/*
 * Asks for a report's open URL by explorer object code, with a legacy URL, an optional workflow
 * instance, and OpenedParameters defaulting to true.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.ParameterDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerOpenUrlGetDTQ : QueryDTO
    {
        public long ExplorerObjectCode { get; set; }
        public string UrlLegacy { get; set; }
        public long? WorkflowInstanceCode { get; set; }
        public bool OpenedParameters { get; set; } = true;

    }
}
