/*
 * Pairs a DriverAnalysisVO with an explorer object code on a QueryDTO subclass, and both are
 * stored and returned unchanged.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Analysis;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisSaveDTQ : QueryDTO
    {

        #region VARIABLES

        private DriverAnalysisVO _driverAnalysis;
        /// <summary>
        /// A non-nullable long, so it reads 0 when never set, whereas the DriverAnalysis field
        /// reads null.
        /// </summary>
        private long _explorerObjectCode;

        #endregion

        #region CONSTRUCTORS

        public DriverAnalysisSaveDTQ() { }

        #endregion

        #region PROPERTIES

        public DriverAnalysisVO DriverAnalysis
        {
            set { _driverAnalysis = value; }
            get { return _driverAnalysis; }
        }

        public long ExplorerObjectCode
        {
            set { _explorerObjectCode = value; }
            get { return _explorerObjectCode; }
        }

        #endregion

    }
}
