/*
 * Ties a FormFormatVO to a place on a form, optionally narrowed to a column and a row; a null
 * Column or Row leaves that axis unset.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    public class FormFormatDataFormVO
    {
        public int Code { get; set; }

        public int GroupCode { get; set; }

        public FormFormatPlaceType Place { get; set; }

        public int? Column { get; set; }

        public int? Row { get; set; }

        public FormFormatVO Format { get; set; }
    }
}
