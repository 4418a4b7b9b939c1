/*
 * Query naming a table and a field as plain strings, with no validation on either.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.Migration
{
    public class ConvertDataTimeMigrationDTQ : QueryDTO
    {
        public string TableName { get; set; }
        public string FieldName { get; set; }
    }
}
