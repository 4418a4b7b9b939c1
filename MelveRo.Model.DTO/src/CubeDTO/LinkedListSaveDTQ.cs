/*
 * Query carrying a linked list to save and an optional object code, each behind a property over a
 * private field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class LinkedListSaveDTQ : QueryDTO
    {
        #region Properties

        private LinkedListVO _linkedList;

        public LinkedListVO LinkedList
        {
            get { return _linkedList; }
            set { _linkedList = value; }
        }

        /// <summary>
        /// The object code is nullable and stays null unless it is set.
        /// </summary>
        private long? _objectCode;

        public long? ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        #endregion
    }
}
