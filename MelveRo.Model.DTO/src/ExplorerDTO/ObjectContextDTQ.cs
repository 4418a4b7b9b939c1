/*
 * Query whose object code, reference code and type are all nullable, so any of them may be left
 * unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectContextDTQ : QueryDTO
    {
        public Nullable<long> ObjectCode { get; set; }

        public Nullable<long> ReferenceCode { get; set; }

        public Nullable<ObjectType> Type { get; set; }
    }
};
