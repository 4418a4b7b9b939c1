/*
 * Query giving the code of a linked list to clone and a name, each behind a property over a
 * private field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class LinkedListCloneDTQ : QueryDTO
    {
        #region Properties

        private long _linkedListCode;

        public long LinkedListCode
        {
            get { return _linkedListCode; }
            set { _linkedListCode = value; }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion
    }
}
