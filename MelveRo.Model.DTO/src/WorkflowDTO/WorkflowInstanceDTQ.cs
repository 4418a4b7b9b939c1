/*
 * Query options for fetching workflow instances. It holds display toggles for names, task type,
 * task view type, last start dates, remaining days and application, plus a security switch and
 * group codes. It also holds a single code, a list of codes, a user code and a process code, with
 * flags for parameter details and for instances finished in error. The constructor turns on every
 * display toggle, ApplySecurity and IncludeParameterDetails, so a caller only clears what it does
 * not need.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceDTQ : QueryDTO
    {
        #region Atributos
        private bool _applySecurity;
        private bool _showNames;
        private bool _showTaskType;
        private bool _showTaskViewType;
        private bool _showLastStartDates;
        private bool _showRemainingDays;
        private bool _showApplication;

        /// <summary>
        /// Initialised to an empty list, so it is non-null unless a caller assigns null.
        /// </summary>
        private List<long> _groupCodes;
        /// <summary>
        /// Nullable, so an unset code can be told apart from 0.
        /// </summary>
        private long? _code;
        private bool _includeParameterDetails;
        /// <summary>
        /// Off by default, unlike the other boolean options, which start on.
        /// </summary>
        private bool _includeInstanceFinishedInError;
        #endregion

        #region Propiedades
        public bool ShowNames
        {
            get { return _showNames; }
            set { _showNames = value; }
        }

        public bool ShowTaskType
        {
            get { return _showTaskType; }
            set { _showTaskType = value; }
        }

        public bool ShowTaskViewType
        {
            get { return _showTaskViewType; }
            set { _showTaskViewType = value; }
        }

        public bool ShowRemainingDays
        {
            get { return _showRemainingDays; }
            set { _showRemainingDays = value; }
        }

        public bool ShowLastStartDates
        {
            get { return _showLastStartDates; }
            set { _showLastStartDates = value; }
        }

        public bool ApplySecurity
        {
            get { return _applySecurity; }
            set { _applySecurity = value; }
        }

        public bool ShowApplication
        {
            get { return _showApplication; }
            set { _showApplication = value; }
        }

        public List<long> GroupCodes
        {
            get { return _groupCodes; }
            set { _groupCodes = value; }
        }

        public long? Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public bool IncludeParameterDetails
        {
            get { return _includeParameterDetails; }
            set { _includeParameterDetails = value; }
        }

        /// <summary>
        /// Indica si se deben incluir también las instancias que han terminado con un estado de error fatal
        /// </summary>
        public bool IncludeInstanceFinishedInError
        {
            get { return _includeInstanceFinishedInError; }
            set { _includeInstanceFinishedInError = value; }
        }

        /// <summary>
        /// Left null by the constructor, like Codes and ProcessCode.
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// Unlike GroupCodes, this list is not created by the constructor and stays null until
        /// assigned.
        /// </summary>
        public List<long> Codes { get; set; }

        public int? ProcessCode { get; set; }
        #endregion

        #region Constructores
        public WorkflowInstanceDTQ()
        {
            _applySecurity = true;
            _showNames = true;
            _showTaskType = true;
            _showTaskViewType = true;
            _showLastStartDates = true;
            _showRemainingDays = true;
            _showApplication = true;
            _groupCodes = new List<long>();
            _includeParameterDetails = true;
            // Set explicitly to false, the same as the field default, so the flag stays off unless
            // a caller sets it.
            _includeInstanceFinishedInError = false;
        }
        #endregion
    }
}
