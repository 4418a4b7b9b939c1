/*
 * Query carrying one 64-bit object code, which is zero when unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExplorerViewTypeDTQ : QueryDTO
    {
        public Int64 ObjectCode { set; get; }
    }
}
