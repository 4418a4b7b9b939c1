/*
 * Tree node for an object hierarchy, holding a code, name and icon, a child list of the same type,
 * and an object type with a hidden-objects message.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectHierarchyDTO
    {
        #region Propriedades Públicas
        public Int64 Code { get; set; }

        public String Name { get; set; }

        public String Icon { get; set; }

        /// <summary>
        /// Initialized empty, so a leaf node has no children rather than null.
        /// </summary>
        public List<ObjectHierarchyDTO> ChildObjects { get; set; } = new List<ObjectHierarchyDTO>();
        
        #region Properties Temporárias
        public ObjectType Type { get; set; }

        public String HiddenObjectsMessage { get; set; }
        #endregion
        #endregion
    }
}
