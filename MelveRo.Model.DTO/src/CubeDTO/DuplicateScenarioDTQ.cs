using Torvadex.Torvadex.VO.Administration;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    /// <summary>
    /// Request to duplicate a scenario into a new scenario over a time range, optionally merging a
    /// second scenario and range.
    /// </summary>
    public class DuplicateScenarioDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }

        public int ScenarioToBeCopiedId { get; set; }

        public MemberVO StartTime { get; set; }

        public MemberVO EndTime { get; set; }

        /// <summary>
        /// Read through Cube on every access, so Cube must be set before this is read or it throws
        /// a null reference.
        /// </summary>
        public DimensionVO Dimension => this.Cube.getScenarioDimension();

        public DimensionVO TimeDimension => this.Cube.getTimeDimension();

        /// <summary>
        /// This three properties (SecondScenarioToBeCopiedId, SecondStartTime and SecondEndTime)
        /// will only be filled if the user wants to duplicate and merge scenarios.
        /// </summary>
        public int? SecondScenarioToBeCopiedId { get; set; }

        /// <summary>
        /// Set together with SecondScenarioToBeCopiedId and SecondEndTime when merging; left null
        /// otherwise.
        /// </summary>
        public MemberVO SecondStartTime { get; set; }

        public MemberVO SecondEndTime { get; set; }

        public MemberVO NewScenario { get; set; }

        public Dictionary<string, List<string>> OtherDimensionsFilter { get; set; }

        public bool CopyDataTableData { get; set; }
    }
}
