/*
 * Describes an attribute and its possible values for selection; it starts with no values,
 * unselected, selectable and collapsed.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class AttributeWithPossibleValuesDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<string> PossibleValues { get; set; } = new List<string>();
        public bool Selected { get; set; }
        public bool CanBeSelected { get; set; } = true;
        public bool Collapsed { get; set; } = true;
    }
}
