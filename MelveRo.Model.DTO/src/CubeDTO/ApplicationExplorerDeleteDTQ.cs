/*
 * Query naming an explorer object to delete by its long code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationExplorerDeleteDTQ : QueryDTO
    {
        private long _objectCode;

        public long ObjectCode { get => _objectCode; set => _objectCode = value; }
    }
}
