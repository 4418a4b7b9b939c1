/*
 * User counterpart of the groups query: one object code with read and write lists of user codes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionsUsersDTQ : QueryDTO
    {
        public Int64 ObjectCode { get; set; }
        public List<Int64> UsersRead { get; set; }
        public List<Int64> UsersWrite { get; set; }
        /// <summary>
        /// Both lists are created here, so they start empty rather than null.
        /// </summary>
        public ObjectPermissionsUsersDTQ()
        {
            UsersRead = new List<Int64>();
            UsersWrite = new List<Int64>();
        }
    }
}
