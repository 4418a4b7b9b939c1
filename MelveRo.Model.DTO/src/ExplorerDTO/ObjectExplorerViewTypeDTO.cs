/*
 * A name and integer value pair describing one view type.
 */
namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExplorerViewTypeDTO
    {
        public string Name { get; set; }
        public int Value { get; set; }
    }
}
