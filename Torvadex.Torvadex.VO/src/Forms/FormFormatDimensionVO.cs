/*
 * Describes a dimension for formatting through a CodeUser string, a DimensionId and a Dimension
 * string.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    public class FormFormatDimensionVO
    {
        public string CodeUser { get; set; }

        public string DimensionId { get; set; }

        public string Dimension { get; set; }
    }
}
