/*
 * Query object with an application code and a ScenariosUniqueIDs flag, each kept in a private
 * backing field behind a plain get/set property.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateGetScenariosDTQ : QueryDTO
    {
        #region [ Campos ]
        private long _applicationCode;
        private bool _scenariosUniqueIDs;
        #endregion [ Campos ]

        #region [ Propriedades ]
        public long ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        /// <summary>
        /// A bool, not a list, and false unless set.
        /// </summary>
        public bool ScenariosUniqueIDs
        {
            get { return _scenariosUniqueIDs; }
            set { _scenariosUniqueIDs = value; }
        }
        #endregion
    }
}
