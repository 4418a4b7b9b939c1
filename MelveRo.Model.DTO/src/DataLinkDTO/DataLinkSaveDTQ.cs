/*
 * Query carrying a data link to save and an optional explorer object code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class DataLinkSaveDTQ :  QueryDTO
    {
        public DataLinkVO DataLink { get; set; }
        
        public long? ExplorerObjectCode { get; set; }
    }
}
