/*
 * Pairs an aggregation member's integer code with its name.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class AggregationMemberDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
