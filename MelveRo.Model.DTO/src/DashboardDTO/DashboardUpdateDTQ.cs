/*
 * Query updating a dashboard's name and description by its long code. It also carries an optional
 * content code that stays null unless set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardUpdateDTQ : QueryDTO
    {
        private long _dashboardCode;
        private string _name;
        private string _description;
        private long? _cmsContentCode;

        public long DashboardCode { get => _dashboardCode; set => _dashboardCode = value; }
        public string Name { get => _name; set => _name = value; }
        public string Description { get => _description; set => _description = value; }
        public long? CmsContentCode { get => _cmsContentCode; set => _cmsContentCode = value; }
    }
}
