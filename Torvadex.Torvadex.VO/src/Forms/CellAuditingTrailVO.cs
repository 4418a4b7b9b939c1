/*
 * Records one change to a cell: when it happened, which user made it, the numeric and text values
 * and the kind of update. Because [DataMember] sits on the private fields, DataContractSerializer
 * reads and writes those fields directly, and [Serializable] lets binary formatting copy them as
 * well.
 */
using System;
using Torvadex.Torvadex.VO.Security;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable, DataContract]
    public class CellAuditingTrailVO
    {
        [DataMember]
        private Nullable<DateTime> _updateDate;

        [DataMember]
        private UserVO _user;

        [DataMember]
        private decimal _value;

        [DataMember]
        private FactUpdateType _updateType;

        [DataMember]
        private string _valueText;

        /// <summary>
        /// Nullable, so an entry may carry no update time at all.
        /// </summary>
        public Nullable<DateTime> UpdateDate
        {
            get { return _updateDate; }
            set { _updateDate = value; }
        }

        public UserVO User
        {
            get { return _user; }
            set { _user = value; }
        }

        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public FactUpdateType UpdateType
        {
            get { return _updateType; }
            set { _updateType = value; }
        }

        public string ValueText
        {
            get { return _valueText; }
            set { _valueText = value; }
        }
    }
}
