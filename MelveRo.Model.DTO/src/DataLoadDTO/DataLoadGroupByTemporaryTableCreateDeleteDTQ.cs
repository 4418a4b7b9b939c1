/*
 * Query naming the temporary group-by table to create or delete.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGroupByTemporaryTableCreateDeleteDTQ : QueryDTO
    {
        public string TableName { get; set; }
    }
}
