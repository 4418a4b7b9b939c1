/*
 * Query carrying an application code, a list of Torvadex dimensions, and source and destination
 * data copy contexts. The list starts null.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class
        DataLinkDimensionScenarioDataCopyCreateDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }

        public List<DimensionVO> Dimensions { get; set; }

        public DataCopyContextVO Source { get; set; }

        public DataCopyContextVO Destination { get; set; }
    }
}
