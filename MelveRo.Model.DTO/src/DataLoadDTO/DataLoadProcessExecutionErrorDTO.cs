/*
 * Pairs a table row with the message describing the error for it.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessExecutionErrorDTO
    {
        public DataLoadTableRowVO Row { get; set; }

        public MessageDTO Message { get; set; }
    }
}
