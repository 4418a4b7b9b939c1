/*
 * Query for publishing the dashboard with the given code to the audience in Publish, which stays
 * null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardPublishDTQ : QueryDTO
    {
        private long _dashboardCode;
        private DashboardPublishDTO _publish;

        public long DashboardCode { get => _dashboardCode; set => _dashboardCode = value; }
        public DashboardPublishDTO Publish { get => _publish; set => _publish = value; }
    }
}
