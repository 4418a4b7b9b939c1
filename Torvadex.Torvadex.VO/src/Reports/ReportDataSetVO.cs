/*
 * Holds a report dataset's name, path and raw definition bytes, with no behaviour.
 */
namespace Torvadex.Torvadex.VO.Reports
{
    public class ReportDataSetVO
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public byte[] Definition { get; set; }

        public ReportDataSetVO()
        {

        }
    }
}
