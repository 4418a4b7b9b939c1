/*
 * Wraps one DriverAnalysisVO on a QueryDTO subclass through an explicit backing field and is
 * excluded from coverage measurement.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Analysis;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisDTQ : QueryDTO
    {

        #region VARIABLES

        /// <summary>
        /// Null after construction, because the empty constructor does not create a
        /// DriverAnalysisVO.
        /// </summary>
        private DriverAnalysisVO _driverAnalysis;

        #endregion

        #region CONSTRUCTORS

        public DriverAnalysisDTQ() { }

        #endregion

        #region PROPERTIES

        public DriverAnalysisVO DriverAnalysis
        {
            set { _driverAnalysis = value; }
            get { return _driverAnalysis; }
        }

        #endregion
    }
}
