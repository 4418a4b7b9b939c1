/*
 * Data holder for one workflow instance: its codes, current task and view type, names, deadline
 * figures, application code, action label, automatic-permission flag and process parameters. Every
 * property reads and writes a private backing field, except DeadlineDaysExpression, which is
 * auto-implemented. ParametersValues is the other exception: it is computed from Parameters on
 * every read. The constructor seeds Parameters with an empty list, so that computation works on a
 * fresh object.
 */
using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceDTO
    {
        #region Atributos

        private long _code;
        private long _processCode;
        private long _itemCode;
        /// <summary>
        /// Nullable, so an instance can report no task type at all. _taskViewType, by contrast,
        /// always holds an enum value, which is its default when unset.
        /// </summary>
        private WorkflowProcessItemTaskType? _taskType;
        /// <summary>
        /// Starts as an empty list in the constructor. The setter accepts null, and after that
        /// ParametersValues throws when read.
        /// </summary>
        private List<WorkflowInstanceParameterDTO> _parameters;
        private string _name;
        private string _taskName;
        private string _taskValue;
        private WorkflowProcessItemTaskViewType _taskViewType;
        private DateTime? _lastStartDate;
        /// <summary>
        /// Plain day count with no range check; it is 0 until set.
        /// </summary>
        private int _deadlineDays;
        private DateTime? _deadlineDate;
        private DateTime? _deadlineDateMinimum;
        /// <summary>
        /// Stored as given; nothing in this class derives it from the deadline dates.
        /// </summary>
        private int _remainingWorkdays;
        private int? _applicationCode;
        private string _actionLabel;
        /// <summary>
        /// False until set, since the constructor leaves it at its default.
        /// </summary>
        private bool _isAutomaticPermission;

        #endregion

        #region Propiedades

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public long ProcessCode
        {
            get { return _processCode; }
            set { _processCode = value; }
        }

        public long ItemCode
        {
            get { return _itemCode; }
            set { _itemCode = value; }
        }

        public WorkflowProcessItemTaskType? TaskType
        {
            get { return _taskType; }
            set { _taskType = value; }
        }

        public List<WorkflowInstanceParameterDTO> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        public string TaskValue
        {
            get { return _taskValue; }
            set { _taskValue = value; }
        }

        public WorkflowProcessItemTaskViewType TaskViewType
        {
            get { return _taskViewType; }
            set { _taskViewType = value; }
        }

        public DateTime? LastStartDate
        {
            get { return _lastStartDate; }
            set { _lastStartDate = value; }
        }

        public int DeadlineDays
        {
            get { return _deadlineDays; }
            set { _deadlineDays = value; }
        }

        /// <summary>
        /// Expresión con el código del atributo a aplicar los dias por defecto,
        /// ejemplo: "@[49]@ + 3"
        /// </summary>
        public string DeadlineDaysExpression { get; set; }

        public DateTime? DeadlineDate
        {
            get { return _deadlineDate; }
            set { _deadlineDate = value; }
        }

        public DateTime? DeadlineDateMinimum
        {
            get { return _deadlineDateMinimum; }
            set { _deadlineDateMinimum = value; }
        }

        public int RemainingWorkdays
        {
            get { return _remainingWorkdays; }
            set { _remainingWorkdays = value; }
        }

        public int? ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        /// <summary>
        /// Parámetro de proceso y sus valores
        /// </summary>
        public Dictionary<string, string> ParametersValues
        {
            get
            {
                // A new dictionary is built on each read, so changes made to the returned
                // dictionary do not flow back into Parameters.
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                // Parameters must not be null here, or the loop throws NullReferenceException.
                foreach (var parameter in Parameters)
                {
                    // Add throws ArgumentException when two parameters share a Name, for example
                    // two entries both named "Amount". It throws ArgumentNullException when a Name
                    // is null, while null values are accepted.
                    parameters.Add(parameter.Name, parameter.Value);
                }
                return parameters;
            }
        }

        /// <summary>
        /// Acción que causó el cambio de estado a la instancia
        /// </summary>
        public string ActionLabel
        {
            get { return _actionLabel; }
            set { _actionLabel = value; }
        }

        /// <summary>
        /// Indica si se tiene permiso de acción automática sobre la instancia
        /// </summary>
        public bool IsAutomaticPermission
        {
            get { return _isAutomaticPermission; }
            set { _isAutomaticPermission = value; }
        }
        #endregion

        #region Constructores

        public WorkflowInstanceDTO()
        {
            // Only the list is created here. Every other field keeps its default, such as Code 0,
            // null dates, empty TaskType and DeadlineDays 0.
            _parameters = new List<WorkflowInstanceParameterDTO>();
        }
        #endregion
    }
}
