/*
 * Bundles a driver code, an application code, a DriverAnalysisVO and a dimension id string on a
 * QueryDTO subclass. Each property simply stores and returns its private backing field, with no
 * validation.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Analysis;
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class AnalysisDriverDTQ : QueryDTO
    {
        #region VARIABLES

        /// <summary>
        /// Nullable, so null can stand for no value here, unlike the plain long codes in the delete
        /// and update classes.
        /// </summary>
        private Nullable<long> _driverCode;
        private Nullable<long> _applicationCode;
        /// <summary>
        /// Stored by reference, so the getter returns the same DriverAnalysisVO instance the caller
        /// assigned.
        /// </summary>
        private DriverAnalysisVO _driverAnalysis;
        private String _dimensionId;

        #endregion

        #region CONSTRUCTORS

        public AnalysisDriverDTQ() { }

        #endregion

        #region PROPERTIES

        public Nullable<long> DriverCode
        {
            set { _driverCode = value; }
            get { return _driverCode; }
        }

        public Nullable<long> ApplicationCode
        {
            set { _applicationCode = value; }
            get { return _applicationCode; }
        }

        public DriverAnalysisVO DriverAnalysis
        {
            set { _driverAnalysis = value; }
            get { return _driverAnalysis; }
        }

        public String DimensionID
        {
            set { _dimensionId = value; }
            get { return _dimensionId; }
        }

        #endregion
    }
}
