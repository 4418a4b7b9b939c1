
/*
 * Carries one data source type as an integer code, a value and a name.
 */
namespace MelveRo.Model.DTO.ReportDTO
{
    public class ReportServerDataSourceTypeDTO
    {
        public int Code { get; set; }
        public string Value { get; set; }
        public string Name { get; set; }
    }
}
