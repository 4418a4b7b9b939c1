/*
 * Query saving a dashboard along with an optional object code; both stay null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardSaveDTQ : QueryDTO
    {
        private DashboardDTO _dashboard;
        private long? _objectCode;

        public DashboardDTO Dashboard { get => _dashboard; set => _dashboard = value; }
        public long? ObjectCode { get => _objectCode; set => _objectCode = value; }
    }
}
