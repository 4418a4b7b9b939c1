/*
 * Describes one dashboard tab whose items start as an empty list and whose Position defaults to 0.
 * Code is nullable, so an unset code reads as null rather than 0.
 */
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardTabDTO
    {
        private long? _code;
        private string _name;
        private List<DashboardItemDTO> _items = new List<DashboardItemDTO>();
        private int _position;
        private string _condition;

        public long? Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        public List<DashboardItemDTO> Items { get => _items; set => _items = value; }
        public int Position { get => _position; set => _position = value; }
        public string Condition { get => _condition; set => _condition = value; }
    }
}
