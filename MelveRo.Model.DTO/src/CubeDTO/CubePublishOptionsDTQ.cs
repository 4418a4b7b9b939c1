/*
 * Carries the application code whose publish options are read, held in a private backing field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubePublishOptionsDTQ : QueryDTO
    {
        private long _applicationCode;

        public long ApplicationCode
        {
            get
            {
                return _applicationCode;
            }
            set
            {
                _applicationCode = value;
            }
        }
    }
}
