/*
 * Carries an analysis code with a name and a description on a QueryDTO subclass. Each is a get/set
 * property over a private field, with no validation.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class AnalysisUpdateDTQ : QueryDTO
    {

        #region VARIABLES

        /// <summary>
        /// Stays 0 if never assigned, since a long has no null state.
        /// </summary>
        private long _analysisCode;
        /// <summary>
        /// Name and Description are independent strings, and either one stays null when it is not
        /// set.
        /// </summary>
        private String _name;
        private String _description;

        #endregion

        #region CONSTRUCTORS

        public AnalysisUpdateDTQ() { }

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

        public String Description
        {
            set { _description = value; }
            get { return _description; }
        }

        #endregion

    }
}
