/*
 * Code and name pair for one link value.
 */
namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormLinkValueDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
