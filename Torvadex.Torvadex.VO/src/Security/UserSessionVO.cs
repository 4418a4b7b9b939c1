/*
 * Holds one user's session preferences: login and cultures, saved grid states for several lists, a
 * workflow scenario, e-mail alert switches and frequency, page themes, a mini-map switch and a
 * list of monitoring tabs. Every value goes through a plain property to a private field. Field
 * initialisers and the constructor supply the starting values. The class is Serializable, and
 * WorkflowScenario carries XmlIgnore, so XmlSerializer leaves it out while writing the other
 * public read/write properties.
 */
using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Monitoring;

namespace Torvadex.Torvadex.VO.Security
{
    [Serializable]
    public class UserSessionVO
    {
        /// <summary>
        /// Login and both cultures start as empty strings rather than null, so callers can compare
        /// or concatenate them before they are assigned.
        /// </summary>
        private string login = "";
        private string culture = "";
        private string cultureUI = "";
        /// <summary>
        /// Each grid-state string is stored and returned unchanged and stays null until set.
        /// </summary>
        private string gridStateListForms;
        private string gridStateListReports;
        private string gridStateWorkflowEntitys;
        private string gridStateWorkflowTasks;
        private string workflowScenario;
        /// <summary>
        /// The first three alert switches start true. receiveAlertEmailTaskStateChange and miniMap
        /// start false.
        /// </summary>
        private bool receiveAlertEmail = true;
        private bool receiveAlertEmailTask = true;
        private bool receiveAlertEmailScenario = true;
        /// <summary>
        /// Created empty by the constructor; the Monitoring setter can replace it, including with
        /// null.
        /// </summary>
        private List<UserTabVO> monitoring;
        private bool miniMap = false;
        private bool receiveAlertEmailTaskStateChange;
        /// <summary>
        /// Null means no frequency has been chosen; any integer is accepted.
        /// </summary>
        private int? receiveEmailFrequency;
        private string pageTheme;
        private string gridStateListDataTables;
        private string gridStateListProcess;
        private string gridStateListProcessesStarters;
        private string pageUXTheme;

        /// <summary>
        /// Sets the page theme to "Standard" and the UX theme to an empty string so neither starts
        /// null. The grid states and the workflow scenario remain null.
        /// </summary>
        public UserSessionVO()
        {
            this.pageTheme = "Standard";
            this.pageUXTheme = "";
            this.monitoring = new List<UserTabVO>();
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        public string CultureUI
        {
            get { return cultureUI; }
            set { cultureUI = value; }
        }

        public string GridStateListForms
        {
            get { return gridStateListForms; }
            set { gridStateListForms = value; }
        }
		
		public string GridStateListReports
        {
            get { return gridStateListReports; }
            set { gridStateListReports = value; }
        }

        public string GridStateWorkflowEntitys
        {
            get { return gridStateWorkflowEntitys; }
            set { gridStateWorkflowEntitys = value; }
        }

        public string GridStateWorkflowTasks
        {
            get { return gridStateWorkflowTasks; }
            set { gridStateWorkflowTasks = value; }
        }

        /// <summary>
        /// Because XmlSerializer skips this property, a session written and read back through it
        /// returns with WorkflowScenario null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string WorkflowScenario
        {
            get { return workflowScenario; }
            set { workflowScenario = value; }
        }

        public bool ReceiveAlertEmail
        {
            get { return receiveAlertEmail; }
            set { receiveAlertEmail = value; }
        }

        public bool ReceiveAlertEmailTask
        {
            get { return receiveAlertEmailTask; }
            set { receiveAlertEmailTask = value; }
        }

        public bool ReceiveAlertEmailScenario
        {
            get { return receiveAlertEmailScenario; }
            set { receiveAlertEmailScenario = value; }
        }

        public bool ReceiveAlertEmailTaskStateChange
        {
            get { return receiveAlertEmailTaskStateChange; }
            set { receiveAlertEmailTaskStateChange = value; }
        }

        public int? ReceiveEmailFrequency
        {
            get { return receiveEmailFrequency; }
            set { receiveEmailFrequency = value; }
        }

        public string PageTheme
        {
            get { return pageTheme; }
            set { pageTheme = value; }
        }

        public string PageUXTheme
        {
            get { return pageUXTheme; }
            set { pageUXTheme = value; }
        }

        public List<UserTabVO> Monitoring
        {
            // Returns the stored list itself, so tabs a caller adds go straight into this session.
            get { return this.monitoring; }
            set { this.monitoring = value; }
        }

        public bool MiniMap
        {
            get { return miniMap; }
            set { miniMap = value; }
        }

        public string GridStateListDataTables
        {
            get { return gridStateListDataTables; }
            set { gridStateListDataTables = value; }
        }

        public string GridStateListProcess
        {
            get { return gridStateListProcess; }
            set { gridStateListProcess = value; }
        }

        public string GridStateListProcessesStarters
        {
            get { return gridStateListProcessesStarters; }
            set { gridStateListProcessesStarters = value; }
        }
    }
}
