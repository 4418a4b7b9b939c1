/*
 * Pairs a FormFormatVO with a place and an optional row and column in a data table.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    using VO;

    public class FormFormatDataTableVO
    {
        public FormFormatPlaceType Place { get; set; }

        public int? Row { get; set; }

        public int? Column { get; set; }

        public FormFormatVO Format { get; set; }
    }
}
