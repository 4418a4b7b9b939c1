/*
 * Request to hand a list of object codes to a new owner, who is given by both code and name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO 
{
    public class ObjectTranferOwnerDTQ : QueryDTO
    {
        public Int64 NewOwnerCode { get; set; }

        public String NewOwnerName { get; set; }

        /// <summary>
        /// This list has no initializer, so it is null until set.
        /// </summary>
        public List<Int64> ObjectCodes { get; set; }
    }
}
