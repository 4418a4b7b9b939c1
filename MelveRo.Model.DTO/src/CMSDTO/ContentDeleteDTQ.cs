/*
 * Query object for a content delete that extends QueryDTO with one unvalidated string Id.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentDeleteDTQ : QueryDTO
    {
        private string _id;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
