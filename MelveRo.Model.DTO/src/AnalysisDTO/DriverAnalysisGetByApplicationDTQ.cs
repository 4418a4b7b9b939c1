/*
 * Carries one application code on a QueryDTO subclass.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisGetByApplicationDTQ : QueryDTO
    {

        #region VARIABLES

        /// <summary>
        /// A plain long, unlike the Nullable&lt;long&gt; ApplicationCode in AnalysisDriverDTQ and
        /// ScenarioCreateDTQ, so an unset value reads as 0 rather than null.
        /// </summary>
        private long _applicationCode;

        #endregion

        #region CONSTRUCTORS

        public DriverAnalysisGetByApplicationDTQ() { }

        #endregion

        #region PROPERTIES

        public long ApplicationCode
        {
            set { _applicationCode = value; }
            get { return _applicationCode; }
        }

        #endregion

    }
}
