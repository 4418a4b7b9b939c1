/*
 * A format type given as a CodeUser string and a Type string.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    public class FormFormatTypeVO
    {
        public string CodeUser { get; set; }

        public string Type { get; set; }
    }
}
