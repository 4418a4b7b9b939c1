/*
 * Describes one border by its type, its line style and a color string.
 */
namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatBorderDTO
    {
        public WorksheetFormatBorderType Type { get; set; }
        public WorksheetFormatBorderStyleType Style { get; set; }
        public string Color { get; set; }
    }
}
