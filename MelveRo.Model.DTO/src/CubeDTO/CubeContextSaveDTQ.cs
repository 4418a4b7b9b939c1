/*
 * Carries what is needed to save a cube context: an optional code, the explorer object, type,
 * application, name, description, the context value object and form filters. FormFilters starts as
 * an empty list.
 */
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;
using System;
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextSaveDTQ : QueryDTO
    {
        public long? Code { get; set; }
        public long ExplorerObjectCode { get; set; }
        public CubeContextType Type { get; set; }
        public int ApplicationCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public CubeContextVO CubeContext { get; set; }
        public List<FormFilterDTO> FormFilters { get; set; } = new List<FormFilterDTO>();
    }
}
