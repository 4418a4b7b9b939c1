/*
 * Carries an integer code used to fetch cube XML.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeXmlGetDTQ : QueryDTO
    {
        public int Code { get; set; }
    }
}
