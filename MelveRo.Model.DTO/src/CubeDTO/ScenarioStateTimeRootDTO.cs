/*
 * Result holding a string-to-string dictionary in ScenarioStateTimeRoot. The dictionary is backed
 * by a private field that is null until assigned.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateTimeRootDTO
    {
        #region [ Campos ]
        private Dictionary<string, string> _scenarioStateTimeRoot;
        #endregion

        #region [ Propriedades ]
        public Dictionary<string, string> ScenarioStateTimeRoot
        {
            get { return _scenarioStateTimeRoot; }
            set { _scenarioStateTimeRoot = value; }
        }
        #endregion
    }
}
