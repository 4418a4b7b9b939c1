/*
 * Query naming the table whose group-by rows are read.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGroupByGetRowsDTQ : QueryDTO
    {
        public string TableName { get; set; }
    }
}
