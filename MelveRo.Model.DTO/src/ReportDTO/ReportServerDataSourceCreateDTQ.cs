/*
 * Describes a data source to create, with a name, path, type, user code and app code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public class ReportServerDataSourceCreateDTQ : QueryDTO
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public ReportServerDataSourceType DataSourceType { get; set; }
        public long UserCode { get; set; }
        public int AppCode { get; set; }

        /// <summary>
        /// Builds an anonymous request body from the name, the path, the type's enum name and the
        /// given connection string, with fixed flags; UserCode and AppCode are left out.
        /// </summary>
        public object ToSSRSRequestDTO(string connectionString)
            => new
            {
                Name,
                Path,
                DataSourceType = DataSourceType.ToString(),
                ConnectionString = connectionString,
                IsConnectionStringOverridden = true,
                CredentialRetrieval = "integrated",
                IsEnabled = true,
            };

    }
}
