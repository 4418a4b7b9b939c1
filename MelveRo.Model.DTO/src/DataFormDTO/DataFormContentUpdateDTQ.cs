/*
 * Query naming a data form by numeric code. The non-nullable view type holds the enum's zero value
 * when unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.ExplorerDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormContentUpdateDTQ : QueryDTO
    {
        public long Code { get; set; }

        public ObjectExplorerViewType ViewType { get; set; }
    }
}
