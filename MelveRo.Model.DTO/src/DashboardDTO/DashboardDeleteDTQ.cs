/*
 * Query that carries the code of the dashboard to delete. The code is a non-nullable long.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardDeleteDTQ : QueryDTO
    {
        private long _dashboardCode;

        public long DashboardCode
        {
            get { return _dashboardCode; }
            set { _dashboardCode = value; }
        }
    }
}
