/*
 * Query pairing a reference code with an object type; neither can be null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectDeleteMetadataDTQ : QueryDTO
    {
        public long ReferenceCode { get; set; }

        public ObjectType Type { get; set; }
    }
}
