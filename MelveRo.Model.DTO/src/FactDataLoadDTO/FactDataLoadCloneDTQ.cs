/*
 * Query naming one fact data load by its code, together with a Name string for the clone; neither
 * value is checked here.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FactDataLoadDTO
{
    public class FactDataLoadCloneDTQ : QueryDTO
    {
        private long _factDataLoadCode;
        private string _name;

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
    }
}
