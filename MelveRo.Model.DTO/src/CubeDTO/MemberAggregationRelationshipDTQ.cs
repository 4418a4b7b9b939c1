/*
 * Query carrying a member aggregation relationship type, an aggregation key and an AllowMustache
 * flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberAggregationRelationshipDTQ : QueryDTO
    {
        public MemberAggregationRelationshipType MemberAggregationRelationshipType { get; set; }

        public bool AllowMustache { get; set; }

        public string AggregationKey { get; set; }
    }
}
