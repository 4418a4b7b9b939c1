/*
 * Query for one object, with two lists of group codes split into read and write.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionsGroupsDTQ : QueryDTO
    {
        public Int64 ObjectCode {get;set;}
        public List<Int64> GroupsRead {get;set;}
            public List<Int64> GroupsWrite {get;set;}
            /// <summary>
            /// Creates both lists so callers can add codes without null checks.
            /// </summary>
            public ObjectPermissionsGroupsDTQ() {
            GroupsRead = new List<Int64>();
            GroupsWrite = new List<Int64>();
        }
    }
}
