/*
 * Request data for loading a CSV into a cube. It holds a file code, CSV settings as string pairs,
 * column and destination mappings, an application code, and append and online flags.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadCSVToCubeDTO
{
    public int FileCode { get; set; }
    public Dictionary<string, string> CSV { get; set; }
    public List<DataLoadMapping> MappingColumns { get; set; }
    public int ApplicationCode { get; set; }
    public bool Append { get; set; }
    public bool Online { get; set; }
    
    public List<DataLoadDestinationDTO> DestinationMapping { get; set; }
}
