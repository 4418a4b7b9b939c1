/*
 * Query object identifying a scenario member by its dimension, the ScenarioAtribute attribute, the
 * member and the dimension's table name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioSimulationCurrentLogGetDTQ : QueryDTO
    {
        public DimensionVO ScenarioDimension { get; set; }
        public AttributeVO ScenarioAtribute { get; set; }
        public MemberVO Member { get; set; }
        public string ScenarioDimensionTableName { get; set; }
    }
}
