/*
 * Query object naming a scenario within an application by a numeric ScenarioCode and a string
 * ScenarioUniqueID, each behind a plain get/set property over a private field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateTimeRootDTQ : QueryDTO
    {
        #region [ Campos ]
        private long _applicationCode;
        private long _scenarioCode;
        private string _scenarioUniqueID;
        #endregion [ Campos ]

        #region [ Propriedades ]
        public long ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        /// <summary>
        /// ScenarioCode is 0 when unset, while ScenarioUniqueID is null.
        /// </summary>
        public long ScenarioCode
        {
            get { return _scenarioCode; }
            set { _scenarioCode = value; }
        }

        public string ScenarioUniqueID
        {
            get { return _scenarioUniqueID; }
            set { _scenarioUniqueID = value; }
        }
        #endregion
    }
}
