/*
 * Query naming a data form code, a clone code and a name for a clone request.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormCloneDTQ : QueryDTO
    {
        /// <summary>
        /// The backing fields hold no extra logic. Each property reads and writes its field
        /// directly, so they behave exactly like auto-properties.
        /// </summary>
        private long _dataFormCode;

        public long DataFormCode
        {
            get { return _dataFormCode; }
            set { _dataFormCode = value; }
        }

        private long _cloneCode;

        public long CloneCode
        {
            get { return _cloneCode; }
            set { _cloneCode = value; }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
