/*
 * Holds a Power BI item's type, id, name, web URL, embed URL and dataset id as plain settable
 * properties with no behaviour.
 */
using System;

namespace Torvadex.Torvadex.VO.Reports
{
    public class ReportPowerBIVO
    {
        public ReportPowerBIType Type { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string WebUrl { get; set; }
        public string EmbedUrl { get; set; }
        public string DatasetId { get; set; }

        public ReportPowerBIVO()
        {

        }
    }
}
