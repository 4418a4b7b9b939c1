/*
 * Holds a list of scenario state items together with a dictionary from integer keys to strings.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateDTO
    {
        #region [ Propriedades ]
        public List<ScenarioStateItemDTO> ScenarioState { get; set; }
        public Dictionary<int, string> ScenarioStateValueType { get; set; }
        #endregion

        #region [ Métodos ]
        /// <summary>
        /// Builds an instance with both collections empty rather than null, so callers can iterate
        /// over them or add to them at once.
        /// </summary>
        public static ScenarioStateDTO CreateEmpty()
        {
            return new ScenarioStateDTO
            {
                ScenarioState = new List<ScenarioStateItemDTO>(),
                ScenarioStateValueType = new Dictionary<int, string>()
            };
        }
        #endregion
    }
}
