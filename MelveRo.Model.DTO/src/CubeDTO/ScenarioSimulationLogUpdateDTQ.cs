/*
 * Holds the same lookup fields as the current-log query (a dimension, attribute, member and table
 * name) plus an Xml string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
namespace MelveRo.Model.DTO.CubeDTO
{
    public  class ScenarioSimulationLogUpdateDTQ : QueryDTO
    {
        public DimensionVO ScenarioDimension { get; set; }
        public AttributeVO ScenarioAtribute { get; set; }
        public MemberVO Member { get; set; }
        public string ScenarioDimensionTableName { get; set; }
        public string Xml { get; set; }
    }
}
