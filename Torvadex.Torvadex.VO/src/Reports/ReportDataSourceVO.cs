/*
 * Holds a report data source's name, path and connection string as plain settable properties.
 */
namespace Torvadex.Torvadex.VO.Reports
{
    public class ReportDataSourceVO
    {
        public string Name { get; set; }
        public string Path { get; set; }

        public string ConnectionString { get; set; }

        public ReportDataSourceVO()
        {

        }
    }
}
