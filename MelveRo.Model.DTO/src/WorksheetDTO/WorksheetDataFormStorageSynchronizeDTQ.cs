/*
 * Carries a data table code, a storage code and folder, and two independent booleans, so both, one
 * or neither can be set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetDataFormStorageSynchronizeDTQ : QueryDTO
    {
        public int DataTableCode { get; set; }
        public int StorageCode { get; set; }
        public string StorageFolder { get; set; }
        public bool StorageToLocal { get; set; }
        public bool LocalToStorage { get; set; }
    }
}
