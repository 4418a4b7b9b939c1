/*
 * Query object built on QueryDTO that carries only an application code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTableDimensionSnapshotHashDTQ : QueryDTO
    {
        public int ApplicationCode
        {
            get; set;
        }
    }
}
