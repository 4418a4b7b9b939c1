/*
 * Describes a report server parameter definition by id, name and path.
 */
namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerParameterDefinitionDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
