/*
 * Pairs application and scenario codes with an optional time code, through plain get/set
 * properties over private fields.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioTimeDefaultDTO
    {
        #region [ Campos ]
        private long _applicationCode;
        private long _scenarioCode;
        private long? _timeCode;
        #endregion [ Campos ]

        #region [ Propriedades ]
        public long ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        public long ScenarioCode
        {
            get { return _scenarioCode; }
            set { _scenarioCode = value; }
        }

        /// <summary>
        /// Nullable, so a scenario can carry no time code; HasValue tells that case apart from a
        /// code of 0.
        /// </summary>
        public long? TimeCode
        {
            get { return _timeCode; }
            set { _timeCode = value; }
        }
        #endregion [ Propriedades ]
    }
}
