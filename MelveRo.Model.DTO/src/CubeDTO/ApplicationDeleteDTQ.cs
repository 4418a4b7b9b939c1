/*
 * Query naming the application to delete by its long code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationDeleteDTQ : QueryDTO
    {
        private long _applicationCode;

        public long ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
    }
}
