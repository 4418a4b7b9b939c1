/*
 * Forms one node of a value tree: a named decimal, an operator character, child nodes and a link
 * back to the parent. CellDetailVO.CalculateTotalValue walks these nodes and uses OperatorType to
 * choose how each child joins the running value.
 */
using Torvadex.Torvadex.VO.Workflow;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable, DataContract]
    public class CellValueDetailVO
    {
        public CellValueDetailVO()
        {
            childrenValueDetail = new List<CellValueDetailVO>();
        }

        [DataMember]
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember]
        private decimal value;

        public decimal Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// The parent link has no [DataMember] and is excluded from binary and XML serialization,
        /// so after such a round trip it is null even where children are present.
        /// </summary>
        [NonSerialized]
        private CellValueDetailVO parent = null;

        [System.Xml.Serialization.XmlIgnore]
        public CellValueDetailVO Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        [DataMember]
        private List<CellValueDetailVO> childrenValueDetail;

        public List<CellValueDetailVO> ChildrenValueDetail
        {
            get { return childrenValueDetail; }
            set { childrenValueDetail = value; }
        }


        [DataMember]
        private char operatorType;

        public char OperatorType
        {
            get { return operatorType; }
            set { operatorType = value; }
        }

        /// <summary>
        /// Builds a new dictionary on every call, mapping the five operator characters to their
        /// display names; the initializer adds by key, so two equal operator characters would throw
        /// ArgumentException.
        /// </summary>
        public static Dictionary<char, string> getMathOperators()
        {
            Dictionary<char, string> mathOperator = new Dictionary<char, string>() {
                {TaskRuleVO.getMathOperatorPlus(), TaskRuleVO.getMathOperatorPlusName()},
                {TaskRuleVO.getMathOperatorMinus(), TaskRuleVO.getMathOperatorMinusName()},
                {TaskRuleVO.getMathOperatorMult(), TaskRuleVO.getMathOperatorMultName()},
                {TaskRuleVO.getMathOperatorDiv(), TaskRuleVO.getMathOperatorDivName()},
                {TaskRuleVO.getMathOperatorIgnore(), TaskRuleVO.getMathOperatorIgnoreName()}
            };
            return mathOperator;
        }
    }
}
