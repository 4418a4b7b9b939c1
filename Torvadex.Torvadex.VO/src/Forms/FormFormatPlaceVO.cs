/*
 * A format place given as a CodeUser string and a Place string.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    public class FormFormatPlaceVO
    {
        public string CodeUser { get; set; }

        public string Place { get; set; }
    }
}
