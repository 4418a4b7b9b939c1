/*
 * Query that identifies a fact data load by code and carries a name and a description; both
 * strings start null and are passed on unchecked.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FactDataLoadDTO
{
    public class FactDataLoadUpdateDTQ : QueryDTO
    {
        private long _factDataLoadCode;
        private string _name;
        private string _description;

        public long FactDataLoadCode
        {
            get { return _factDataLoadCode; }
            set { _factDataLoadCode = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
