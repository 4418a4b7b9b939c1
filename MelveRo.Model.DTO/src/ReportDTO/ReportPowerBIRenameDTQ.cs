/*
 * Carries a rename: a nullable report code, the new name, and XML as text.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportPowerBIRenameDTQ : QueryDTO
    {
        public long? ReportCode { get; set; }
        public string Name { get; set; }
        public string TxtXML { get; set; }
    }
}
