/*
 * Wraps one DriverAnalysisVO on a QueryDTO subclass with an explicit backing field. Its shape is
 * the same as DriverAnalysisDTQ.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Analysis;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisPagesDTQ : QueryDTO
    {

        #region VARIABLES

        /// <summary>
        /// Null until the caller sets it.
        /// </summary>
        private DriverAnalysisVO _driverAnalysis;

        #endregion

        #region CONSTRUCTORS

        public DriverAnalysisPagesDTQ() { }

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
