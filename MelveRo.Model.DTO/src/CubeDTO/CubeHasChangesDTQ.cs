/*
 * Carries the application code used to check a cube for changes, held in a private backing field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeHasChangesDTQ : QueryDTO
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
