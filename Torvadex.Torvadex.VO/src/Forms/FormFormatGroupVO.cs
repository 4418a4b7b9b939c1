/*
 * A format group with an integer Id, a CodeUser string and a Group string.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    public class FormFormatGroupVO
    {
        public int Id { get; set; }

        public string CodeUser { get; set; }

        public string Group { get; set; }
    }
}
