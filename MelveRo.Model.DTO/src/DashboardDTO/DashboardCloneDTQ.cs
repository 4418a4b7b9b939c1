/*
 * Query that carries the code of the dashboard to clone and a name, held as plain get/set pairs
 * over private fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardCloneDTQ : QueryDTO
    {
        private long _dashboardCode;
        private string _name;
        public long DashboardCode
        {
            get { return _dashboardCode; }
            set { _dashboardCode = value; }
        }


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
