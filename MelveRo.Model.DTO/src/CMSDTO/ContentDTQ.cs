/*
 * Query object that extends QueryDTO with a single string Id, stored without validation.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentDTQ : QueryDTO
    {
        private string _id;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
