/*
 * Query with an optional data link id and an optional flag about links to the target.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class AllDataLinksSmallDTQ :  QueryDTO
    { 
        public int? DataLinkId { get; set; }

        public bool? AllDatalinksToTarget { get; set; }
    }
}
