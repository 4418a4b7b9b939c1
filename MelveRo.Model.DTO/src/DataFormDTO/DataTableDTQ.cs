/*
 * Query object built on QueryDTO that narrows a request by table code, dimension ID and
 * application code. CanUseContextCache starts as true.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTableDTQ : QueryDTO
    {
        public long? DataTableCode
        {
            get; set;
        }

        public bool CanUseContextCache { get; set; } = true;

        public string DimensionId
        {
            get; set;
        }

        public long? ApplicationCode
        {
            get; set;
        }
    }
}
