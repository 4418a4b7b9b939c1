/*
 * Holds an analysis code and a name on a QueryDTO subclass through plain get/set properties with
 * no checks. [ExcludeFromCodeCoverage] keeps the class out of coverage figures.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class AnalysisCloneDTQ : QueryDTO
    {

        #region VARIABLES

        /// <summary>
        /// A long cannot be null, so this reads 0 until assigned, and an unset code looks the same
        /// as a code of 0.
        /// </summary>
        private long _analysisCode;
        private String _name;

        #endregion

        #region CONSTRUCTORS

        public AnalysisCloneDTQ() { }

        #endregion

        #region PROPERTIES

        public long AnalysisCode
        {
            set { _analysisCode = value; }
            get { return _analysisCode; }
        }

        public String Name
        {
            set { _name = value; }
            get { return _name; }
        }

        #endregion

    }
}
