/*
 * Holds one alert message: a numeric code, an optional rule id, a short and a full text, and a
 * creation time. These fields are data members, so both data-contract serialization and binary
 * serialization carry them. The properties only read and write their backing fields, with no logic
 * of their own.
 */
using System;
using Torvadex.Torvadex.VO.Workflow;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO
{

    [ Serializable ]
    [ DataContract ]
    public class AlertMessageVO
    {
        [DataMember]
        private int code;

        [DataMember]
        private int? ruleId;

        [DataMember]
        private string message;

        [DataMember]
        private string fullMessage;

        [DataMember]
        private DateTime creation;

        /// <summary>
        /// Binary serialization skips this field, and without DataMember the data contract skips it
        /// too, so after a round trip Rule is null and only ruleId is left.
        /// </summary>
        [NonSerialized]
        private TaskRuleVO rule;

        public int Code
        {
            set { code = value; }
            get { return code;  }
        }

        public int? RuleId
        {
            get { return ruleId; }
            set { ruleId = value; }
        }

        public string Message
        {
            set { message = value; }
            get { return message; }
        }

        public string FullMessage
        {
            set { fullMessage = value; }
            get { return fullMessage; }
        }

        public DateTime Creation
        {
            set { creation = value; }
            get { return creation; }
        }

        public TaskRuleVO Rule
        {
            set { rule = value; }
            get { return rule; }
        }

        /// Initializes a new instance of the <see cref="Torvadex.Torvadex.VO.AlertMessageVO"/> class.
        public AlertMessageVO()
            : base()
        {
        }
    }
}
