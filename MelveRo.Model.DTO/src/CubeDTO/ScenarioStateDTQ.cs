/*
 * Query object selecting scenario state for one application through lists of scenario codes, time
 * root codes and scenario unique ids. Lists left unset are null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateDTQ : QueryDTO
    {
        #region [ Propriedades ]
        public long ApplicationCode { get; set; }
        public List<long> ScenarioCodes { get; set; }
        public List<string> TimeRootCodes { get; set; }
        public List<string> ScenarioUniqueIds { get; set; }
        #endregion
    }
}
