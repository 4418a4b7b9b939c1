/*
 * Carries one workflow instance history entry as get/set properties over private fields, with no
 * validation or logic; each property returns exactly what was last assigned.
 */
using System;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceHistoryDTO
    {
        /// <summary>
        /// Nothing is initialized, so Code starts at 0, StartDate at DateTime.MinValue and the
        /// strings at null until set.
        /// </summary>
        private long _code;
        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private DateTime _startDate;
        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        private string _userLogin;
        public string UserLogin
        {
            get { return _userLogin; }
            set { _userLogin = value; }
        }

        private string _taskName;
        public string TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        private string _actionText;
        public string ActionText
        {
            get { return _actionText; }
            set { _actionText = value; }
        }
    }
}
