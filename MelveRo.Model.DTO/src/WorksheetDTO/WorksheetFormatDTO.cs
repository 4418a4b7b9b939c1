/*
 * Describes a cell format: number format, font name and size, text style flags, font, border and
 * background colors, a border list, horizontal and vertical alignment, and a row size.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatDTO
    {
        public string NumberFormat { get; set; }
        public string Font { get; set; }
        public string Size { get; set; }
        /// <summary>
        /// Style flags are plain bools that default to false, while the string, list and RowSize
        /// members start null.
        /// </summary>
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public string FontColor { get; set; }
        public bool Underline { get; set; }
        public bool Overline { get; set; }
        public bool Subscript { get; set; }
        public bool Superscript { get; set; }
        public bool Strikethrough { get; set; }
        public string BorderColor { get; set; }
        public List<WorksheetFormatBorderDTO> Borders { get; set; }
        public string BackgroundColor { get; set; }
        public string AlignmentHorizontal { get; set; }
        public string AlignmentVertical { get; set; }
        public WorksheetFormatRowSizeDTO RowSize { get; set; }
    }
}
