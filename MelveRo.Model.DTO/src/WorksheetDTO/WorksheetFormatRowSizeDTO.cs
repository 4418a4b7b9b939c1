/*
 * Holds an optional width and height, where null leaves that size unset.
 */
namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatRowSizeDTO
    {
        public int? Width { get; set; }
        public int? Height { get; set; }
    }
}
