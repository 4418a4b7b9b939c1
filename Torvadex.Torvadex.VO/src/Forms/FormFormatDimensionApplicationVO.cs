/*
 * Carries only the code of a format application, as ApplicationCode.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    public class FormFormatDimensionApplicationVO
    {
        public int ApplicationCode { get; set; }
    }
}
