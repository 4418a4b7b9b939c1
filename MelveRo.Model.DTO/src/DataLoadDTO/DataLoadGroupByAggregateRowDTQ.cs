/*
 * Query naming a table and a context, with a decimal value and a row, for a group-by aggregate
 * step.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGroupByAggregateRowDTQ : QueryDTO
    {
        public string TableName { get; set; }

        public string Context { get; set; }

        public decimal Value { get; set; }

        public DataLoadTableRowVO Row { get; set; }
    }
}
