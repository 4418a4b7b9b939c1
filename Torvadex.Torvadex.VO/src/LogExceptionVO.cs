/*
 * Carries one logged exception record with no logic or validation: an integer code, a creation
 * time, version, layer and user strings, a message code and a detail text. Every property just
 * reads or writes its backing field, so numbers start at zero, Creation at DateTime.MinValue and
 * the strings at null until set.
 */
using System;

namespace Torvadex.Torvadex.VO
{

    public class LogExceptionVO
    {
        // The code of log
        private int code;

        // The creation
        private DateTime creation;

        // The version
        private string version;

        // The layer
        private string layer;

        // The user
        private string user;

        // The cod of message
        private int codMessage;

        // The detail
        private string detail;

        public int Code
        {
            set { code = value; }
            get { return code;  }
        }

        public DateTime Creation
        {
            set { creation = value; }
            get { return creation; }
        }

        public string Version
        {
            set { version = value; }
            get { return version; }
        }

        public string Layer
        {
            set { layer = value; }
            get { return layer; }
        }

        public string User
        {
            set { user = value; }
            get { return user; }
        }

        /// <summary>
        /// A separate integer from Code; nothing in this class links the two.
        /// </summary>
        public int CodMessage
        {
            set { codMessage = value; }
            get { return codMessage; }
        }

        public string Detail
        {
            set { detail = value; }
            get { return detail; }
        }

        /// Initializes a new instance of the <see cref="Torvadex.Torvadex.VO.LogExceptionVO"/> class.
        public LogExceptionVO()
            : base()
        {
        }
    }
}
