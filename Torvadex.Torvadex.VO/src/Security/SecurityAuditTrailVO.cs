/*
 * Describes one security audit entry: its code, when it happened, the user login and IP address,
 * the application, the kinds of action and information involved, and a free-text description, all
 * exposed as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    [Serializable]
    [DataContract]
    public class SecurityAuditTrailVO
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public DateTime ActionDate { get; set; }

        [DataMember]
        public string UserLogin { get; set; }

        [DataMember]
        public SecurityAuditTrailActionType ActionType { get; set; }

        [DataMember]
        public SecurityAuditTrailInformationType InformationType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int ApplicationCode { get; set; }

        [DataMember]
        public string IpAddress { get; set; }
    }
}
