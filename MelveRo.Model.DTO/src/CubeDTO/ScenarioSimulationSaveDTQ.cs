/*
 * Query object holding the fact and writeback fact table names with a UseWriteback flag, an
 * operation type, the dimensions and a decimal Value. Member selections are held both as a
 * dictionary from string keys to integer lists and as a flat string list.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioSimulationSaveDTQ : QueryDTO
    {
        public string FactTableName { get; set; }
        public bool UseWriteback { get; set; }
        public string FactWritebackTableName { get; set; }
        public ScenarioSimulationOperationType Operation { get; set; }
        public List<DimensionVO> Dimensions { get; set; }
        public Dictionary<string, List<int>> DimensionMembers { get; set; }
        public List<string> DimensionMembersAll { get; set; }
        public decimal Value { get; set; }
    }
}
