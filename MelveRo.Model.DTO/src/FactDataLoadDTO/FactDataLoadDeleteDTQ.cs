/*
 * Query carrying the code of a single fact data load to delete, zero until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FactDataLoadDTO
{
    public class FactDataLoadDeleteDTQ : QueryDTO
    {
        private long _factDataLoadCode;

        public long FactDataLoadCode
        {
            get { return _factDataLoadCode; }
            set { _factDataLoadCode = value; }
        }
    }
}
