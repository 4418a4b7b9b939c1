/*
 * Query with an optional code. DataLink starts as a new, empty DataLinkVO rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class DataLinkCreateOrGetDTQ: QueryDTO
    {
        public int? Code { get; set; }

        public DataLinkVO DataLink { get; set; } = new DataLinkVO();
    }
}
