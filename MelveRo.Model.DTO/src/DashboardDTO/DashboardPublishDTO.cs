/*
 * Holds a dashboard's publishing audience as an everyone flag, false by default, and a list of
 * user codes that starts empty.
 */
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardPublishDTO
    {
        private bool _isEveryone;
        private List<long> _usersCodes = new List<long>();

        public bool IsEveryone { get => _isEveryone; set => _isEveryone = value; }
        public List<long> UsersCodes { get => _usersCodes; set => _usersCodes = value; }
    }
}
