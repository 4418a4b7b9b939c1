/*
 * Carries a single analysis code on a QueryDTO subclass and is excluded from coverage measurement.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class AnalysisDeleteDTQ : QueryDTO
    {

        #region VARIABLES

        /// <summary>
        /// A plain long, so it reads 0 until the caller sets it.
        /// </summary>
        private long _analysisCode;

        #endregion

        #region CONSTRUCTORS

        public AnalysisDeleteDTQ() { }

        #endregion

        #region PROPERTIES

        public long AnalysisCode
        {
            set { _analysisCode = value; }
            get { return _analysisCode; }
        }

        #endregion

    }
}
