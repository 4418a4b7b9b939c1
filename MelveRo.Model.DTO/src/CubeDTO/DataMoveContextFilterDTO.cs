/*
 * Describes a data move: a source scenario id plus source and destination lists of dimension
 * member collections. Both lists start null.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DataMoveContextFilterDTO
    {
        public int SourceScenarioId { get; set; }

        public List<DimensionMemberCollectionDTO> SourceDims { get; set; }
        public List<DimensionMemberCollectionDTO> DestinationDims { get; set; }
    }
}
