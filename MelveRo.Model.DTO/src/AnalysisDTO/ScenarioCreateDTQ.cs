/*
 * Carries a name, an optional application code and two string identifiers, ScenarioID and
 * ScenarioUniqueID, on a QueryDTO subclass. None of the setters performs any checks.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class ScenarioCreateDTQ : QueryDTO
    {

        #region VARIABLES

        private String _name;
        /// <summary>
        /// Nullable, so null is distinct from an application code of 0.
        /// </summary>
        private Nullable<long> _applicationCode;
        /// <summary>
        /// ScenarioID and ScenarioUniqueID are separate fields, and setting one leaves the other
        /// untouched.
        /// </summary>
        private String _scenarioId;
        private String _scenarioUniqueId;

        #endregion

        #region CONSTRUCTORS

        public ScenarioCreateDTQ() { }

        #endregion

        #region PROPERTIES

        public Nullable<long> ApplicationCode
        {
            set { _applicationCode = value; }
            get { return _applicationCode; }
        }

        public String Name
        {
            set { _name = value; }
            get { return _name; }
        }

        public String ScenarioID
        {
            set { _scenarioId = value; }
            get { return _scenarioId; }
        }

        public String ScenarioUniqueID
        {
            set { _scenarioUniqueId = value; }
            get { return _scenarioUniqueId; }
        }

        #endregion
    }

}
