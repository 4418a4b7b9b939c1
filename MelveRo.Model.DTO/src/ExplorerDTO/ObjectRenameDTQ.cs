/*
 * Rename request holding an object code and a new name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectRenameDTQ : QueryDTO
    {
        /// <summary>
        /// Sets RenameExternalSource to true, so it stays on unless a caller clears it.
        /// </summary>
        public ObjectRenameDTQ()
        {
            RenameExternalSource = true;
        }

        public Int64 ObjectCode { get; set; }
        public String Name { get; set; }
        public Boolean RenameExternalSource { get; set; }
    }
}
