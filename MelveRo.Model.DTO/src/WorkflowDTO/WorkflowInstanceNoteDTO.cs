/*
 * Holds one note on a workflow instance: the author's login, creation time, text and related task,
 * an optional attachment given by name, type and raw bytes, and the instance name, process name,
 * application code and instance state. Every member is a plain get/set property over a private
 * field with no validation, so unset strings read as null and unset numbers as 0.
 */
using System;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceNoteDTO
    {
        private long _code;
        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _userLogin;
        public string UserLogin
        {
            get { return _userLogin; }
            set { _userLogin = value; }
        }

        private DateTime _dateCreation;
        public DateTime DateCreation
        {
            get { return _dateCreation; }
            set { _dateCreation = value; }
        }

        private string _note;
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        private string _taskName;
        public string TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        private string _attachmentName;
        public string AttachmentName
        {
            get { return _attachmentName; }
            set { _attachmentName = value; }
        }

        private string _attachmentType;
        public string AttachmentType
        {
            get { return _attachmentType; }
            set { _attachmentType = value; }
        }

        private string _instanceName;
        public string InstanceName
        {
            get { return _instanceName; }
            set { _instanceName = value; }
        }

        private string _processName;
        public string ProcessName
        {
            get { return _processName; }
            set { _processName = value; }
        }

        private byte[] _attachmentContent;

        /// <summary>
        /// The getter and setter pass the same array reference through. Later changes to that array
        /// are visible here, and it stays null until assigned.
        /// </summary>
        public byte[] AttachmentContent
        {
            get { return _attachmentContent; }
            set { _attachmentContent = value; }
        }

        /// <summary>
        /// ApplicationCode is nullable, so its default of null stays distinct from an explicit code
        /// of 0.
        /// </summary>
        private long? _applicationCode;
        public long? ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        /// <summary>
        /// InstanceState is a raw int, and no enumeration or range is enforced on it here.
        /// </summary>
        private int _instanceState;
        public int InstanceState
        {
            get { return _instanceState; }
            set { _instanceState = value; }
        }
    }
}
