/*
 * Query with one optional 64-bit code identifying a single dimension relationship.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipGetDTQ : QueryDTO
    {
        public Int64? Code { get; set; }
    }
}
