/*
 * Describes modules as a tree: each ModuleDTO holds its child modules in a list that starts empty,
 * ModuleDTL wraps the top-level list, and ModuleDTQ carries the requested context.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.Module
{
    public class ModuleDTL
    {
        public List<ModuleDTO> Modules { get; set; }
    }

    public class ModuleDTO
    {

        public ModuleType Type { get; set; }

        public string Name { get; set; }

        public String Action { get; set; }

        public String SecondAction { get; set; }

        public String ImageName { get; set; }
        public String StyleName { get; set; }

        /// <summary>
        /// Nesting ModuleDTO inside itself allows any depth.
        /// </summary>
        public List<ModuleDTO> Modules { get; set; }

        public ModuleDTO()
        {
            Modules = new List<ModuleDTO>();
        }

    }


    public class ModuleDTQ : QueryDTO
    {
        public ModuleContextType Context { get; set; }
    }
}
