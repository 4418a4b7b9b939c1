/*
 * Query object carrying a list of ScenarioStateVO values, such as those produced by
 * ScenarioStateItemDTO.ConvertToScenarioStateVO. The list is null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateSaveDTQ : QueryDTO
    {
        #region [ Campos ]
        private List<ScenarioStateVO> _scenarioState;
        #endregion [ Campos ]

        #region [ Propriedades ]
        public List<ScenarioStateVO> ScenarioState
        {
            get { return _scenarioState; }
            set { _scenarioState = value; }
        }
        #endregion [ Propriedades ]
    }
}
