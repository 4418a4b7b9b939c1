/*
 * Query carrying an object code together with a name and a description.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectUpdateNeededDTQ : QueryDTO
    {
        public Int64 ObjectCode { get; set; }

        public String Name { get; set; }

        public String Description { get; set; }
    }
}
