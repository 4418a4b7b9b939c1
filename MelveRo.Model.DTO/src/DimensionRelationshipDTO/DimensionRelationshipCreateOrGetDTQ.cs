/*
 * Query with one optional explorer object code, where null means no object code was supplied.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipCreateOrGetDTQ : QueryDTO
    {
        public Int64? ExplorerObjectCode { get; set; }
    }
}
