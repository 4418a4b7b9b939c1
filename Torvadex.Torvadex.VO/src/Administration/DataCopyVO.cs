using Torvadex.Torvadex.VO.Administration;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract]
    public class DataCopyVO
    {
        /// <summary>
        /// From where will copy a value
        /// </summary>
        [DataMember]
        public DataCopyContextVO Source { get; set; }
        /// <summary>
        /// To where will copy a value
        /// </summary>
        [DataMember]
        public DataCopyContextVO Destination { get; set; }
        /// <summary>
        /// Operation to be made in copy
        /// </summary>
        [DataMember]
        public DataCopyOperationType Operation { get; set; }
        /// <summary>
        /// Value to be made in Source
        /// </summary>
        [DataMember]
        public decimal Value { get; set; }
        /// <summary>
        /// If copy is a percentage
        /// </summary>
        [DataMember]
        public bool IsPercentage { get; set; }
        /// <summary>
        /// If need to delete source if a move to routine is made
        /// </summary>
        [DataMember]
        public bool DeleteSource { get; set; }
        /// <summary>
        /// If need to execute at time or in batch process
        /// </summary>
        [DataMember]
        public bool ExecuteDataOnline { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataCopyVO()
        {
            // By default Value is not a percentage, the source is kept, and the copy runs at once
            // rather than in batch.
            this.IsPercentage = false;
            this.DeleteSource = false;
            this.ExecuteDataOnline = true;
        }
    }
}
