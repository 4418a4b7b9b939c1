using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO
{
    /// <summary>
    /// Represents the client application object.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ApplicationStateVO
    {
        /// <summary>
        /// Null means no scenario is selected yet, and a new state starts that way.
        /// </summary>
        [DataMember]
        private int? scenarioCurrent = null;

        /// <summary>
        /// Defaults to true, so alert emails to the responsables go out unless they are switched
        /// off.
        /// </summary>
        [DataMember]
        private bool sendAlertEmailResponsables = true;
        
        /// <summary>
        /// Gets or sets Scenario Current in the Application.
        /// </summary>
        public int? ScenarioCurrent
        {
            get { return scenarioCurrent; }
            set { scenarioCurrent = value; }
        }

        /// <summary>
        /// Gets or sets SendAlertEmailResponsables in the Application.
        /// </summary>
        public bool SendAlertEmailResponsables
        {
            get { return sendAlertEmailResponsables; }
            set { sendAlertEmailResponsables = value; }
        }

        /// <summary>
        /// Retrieves a copy of the object.
        /// </summary>
        /// <returns>
        /// A <see cref="ApplicationStateVO"/> representing the copy of object.
        /// </returns>
        public ApplicationStateVO Clone()
        {
            // Copies both fields by value, so a change to the clone never reaches the original
            // state.
            ApplicationStateVO clone = new ApplicationStateVO();
            clone.ScenarioCurrent = this.ScenarioCurrent;
            clone.SendAlertEmailResponsables = this.SendAlertEmailResponsables;

            return clone;
        }

    }
}
