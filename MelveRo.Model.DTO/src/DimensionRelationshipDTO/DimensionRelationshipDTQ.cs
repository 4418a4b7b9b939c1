/*
 * Query object extending QueryDTO with one non-nullable numeric code, which defaults to zero when
 * unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.ComponentModel.DataAnnotations;
namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipDTQ : QueryDTO
    {
        public long Code { get; set; }
    }
}
