/*
 * Extends QueryDTO with one string ContentRowCode auto-property.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentRowGetDTQ : QueryDTO
    {
        public string ContentRowCode { get; set; }
    }
}
