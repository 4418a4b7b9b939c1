/*
 * Query object extending QueryDTO with a ContentContains string, which stores whatever it is
 * given, including null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentListDTQ : QueryDTO
    {
        private string _contentContains;

        public string ContentContains
        {
            get { return _contentContains; }
            set { _contentContains = value; }
        }
    }
}
