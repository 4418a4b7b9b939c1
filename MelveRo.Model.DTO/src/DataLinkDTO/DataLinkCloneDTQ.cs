/*
 * Query naming a data link by code, with a name for the clone.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class DataLinkCloneDTQ :  QueryDTO
    {
        public long Code { get; set; }

        public string Name { get; set; }
    }
}
