/*
 * Holds one execution record: the user, the object, the start time, an optional end time and the
 * elapsed time. ExecutionEnd is nullable so a record can exist with no end time.
 */
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExecutionDTO
    {
        private long _code;
        private long _userCode;
        private long _objectCode;
        private DateTime _executionStart;
        private Nullable<DateTime> _executionEnd;
        /// <summary>
        /// TimeElapsed is stored separately; this class does not derive it from ExecutionStart and
        /// ExecutionEnd, so whoever fills it must keep them consistent.
        /// </summary>
        private TimeSpan _timeElapsed;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public long UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        public long ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        public DateTime ExecutionStart
        {
            get { return _executionStart; }
            set { _executionStart = value; }
        }

        public Nullable<DateTime> ExecutionEnd
        {
            get { return _executionEnd; }
            set { _executionEnd = value; }
        }

        public TimeSpan TimeElapsed
        {
            get { return _timeElapsed; }
            set { _timeElapsed = value; }
        }
    }
}
