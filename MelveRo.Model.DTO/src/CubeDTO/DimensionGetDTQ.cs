/*
 * Carries an optional application code, a dimension id and an optional relationship type; both
 * nullable fields start null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionGetDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }
        public string DimensionId { get; set; }
        public DimensionRelationshipType? Type { get; set; }
    }
}
