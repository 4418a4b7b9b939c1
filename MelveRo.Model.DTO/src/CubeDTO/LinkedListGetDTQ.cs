/*
 * Query giving a linked list code, held in a private field behind a plain property.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class LinkedListGetDTQ : QueryDTO
    {
        #region Properties

        private long _code;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        #endregion
    }
}
