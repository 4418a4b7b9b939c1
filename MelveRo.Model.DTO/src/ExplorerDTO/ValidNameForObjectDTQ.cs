/*
 * Query describing a candidate name together with its parent, user, type and folder type.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ValidNameForObjectDTQ : QueryDTO
    {
        public String Name { get; set; }
        /// <summary>
        /// Defaults to an empty string rather than null, so appending it to a name adds nothing
        /// until it is set.
        /// </summary>
        public String AppendSufixName { get; set; } = "";
        public Int64? ParentCode { get; set; }
        public Int64? UserCode { get; set; }

        public ObjectType Type { get; set; }
        public ObjectFolderType FolderType { get; set; }
    }
}
