/*
 * Query object listing the dimensions, the fact, audit and writeback fact table names, and a query
 * filter, together with a UseWriteback flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioDataCopyAuditSaveDTQ : QueryDTO
    {
        public List<DimensionVO> Dimensions { get; set; }
        public bool UseWriteback { get; set; }
        public string CubeFactAuditTableName { get; set; }
        public string CubeFactTableName { get; set; }
        public string CubeFactWritebackTableName { get; set; }
        public string QueryFilter { get; set; }
    }
}
