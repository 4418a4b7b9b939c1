/*
 * Wraps a single DashboardDTO for saving; it starts out null.
 */
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardSaveDTO
    {
        private DashboardDTO _dashboard;

        public DashboardDTO Dashboard { get => _dashboard; set => _dashboard = value; }
    }
}
