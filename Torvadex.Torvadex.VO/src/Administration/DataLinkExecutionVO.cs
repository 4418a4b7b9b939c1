using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Class responsible for encapsulate the data about a DataLink execution
    /// </summary>    
    [DataContract()]
    public class DataLinkExecutionVO
    {
        /// <summary>
        /// The type has no Serializable attribute and is only exchanged through its data contract.
        /// </summary>
        [DataMember]
        private int _code;
        /// <summary>
        /// Execution code
        /// </summary>
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [DataMember]
        private int _dataLinkCode;
        /// <summary>
        /// Associated datalink code
        /// </summary>
        public int DataLinkCode
        {
            get { return _dataLinkCode; }
            set { _dataLinkCode = value; }
        }

        [DataMember]
        private string _user;
        /// <summary>
        /// User who executed
        /// </summary>
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember]
        private DateTime _executionStart;
        /// <summary>
        /// Date time that started the execution
        /// </summary>
        public DateTime ExecutionStart
        {
            get { return _executionStart; }
            set { _executionStart = value; }
        }

        /// <summary>
        /// Stays null while the execution is still running, and the cell counts may also be null.
        /// </summary>
        [DataMember]
        private DateTime? _executionEnd;
        /// <summary>
        /// Date time that ended the execution
        /// </summary>
        public DateTime? ExecutionEnd
        {
            get { return _executionEnd; }
            set { _executionEnd = value; }
        }

        [DataMember]
        private int? _cellsSource;
        /// <summary>
        /// Number of affected (source) cells
        /// </summary>
        public int? CellsSource
        {
            get { return _cellsSource; }
            set { _cellsSource = value; }
        }

        [DataMember]
        private int? _cellsDestination;
        /// <summary>
        /// Number of updated (destination) cells
        /// </summary>
        public int? CellsDestination
        {
            get { return _cellsDestination; }
            set { _cellsDestination = value; }
        }

        [DataMember]
        private string _dataLinkName;
        /// <summary>
        /// Datalink name
        /// </summary>
        public string DataLinkName
        {
            get { return _dataLinkName; }
            set { _dataLinkName = value; }
        }

        [DataMember]
        private int _dataLinkId;
        /// <summary>
        /// Datalink id
        /// </summary>
        public int DataLinkId
        {
            get { return _dataLinkId; }
            set { _dataLinkId = value; }
        }

        private TimeSpan GetExecutionTime()
        {
            // Throws InvalidOperationException when ExecutionEnd is null. Call it only once an end
            // time exists.
            return this.ExecutionEnd.Value - this.ExecutionStart;            
        }

        /// <summary>
        /// Returns the Execution time in a formated way
        /// </summary>
        /// <returns>string with the ExecutionTime</returns>
        public string GetExecutionTimeFormated()
        {
            // Returns an empty string while the run has no end. Example: start 10:00:00, end
            // 10:01:30 gives "00:01:30".
            return (this.ExecutionEnd.HasValue ? this.GetExecutionTime().ToString() : "");
        }
    }
}
