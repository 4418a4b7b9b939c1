/*
 * Query giving the code of a linked list to delete, exposed through a property over a private
 * field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class LinkedListDeleteDTQ : QueryDTO
    {
        #region Properties

        private long _linkedListCode;

        public long LinkedListCode
        {
            get { return _linkedListCode; }
            set { _linkedListCode = value; }
        }

        #endregion
    }
}
