/*
 * Extends a catalog item with a connection string, a type and a sync flag; DataSourceTypeName
 * boxes the type to System.Enum to call DisplayName.
 */
using MelveRo.Infrastructure.Extension;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerDataSourceDTO : ReportServerCatalogItemDTO
    {
        public string ConnectionString { get; set; }
        public ReportServerDataSourceType DataSourceType { get; set; }
        public bool IsSynchronized { get; set; }
        public string DataSourceTypeName => ((System.Enum)DataSourceType).DisplayName();
    }
}
