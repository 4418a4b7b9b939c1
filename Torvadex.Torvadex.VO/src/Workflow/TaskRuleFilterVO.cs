/*
 * Describes one member term of a task rule: a member account, a list of form filters, an optional
 * decimal constant with its type character, a math operator character and a mirror flag. All of
 * these are serialized through DataMember on the private fields. Clone gives a copy whose filter
 * list holds cloned filters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Forms;

namespace Torvadex.Torvadex.VO.Workflow
{
	/// <summary>
	/// Representa o Value Object da classe SYW051_MEMBRO_REGRA.
	///
	/// Tabela: SYW051_MEMBRO_REGRA
	/// </summary>
    [Serializable]
    [DataContract]
    public class TaskRuleFilterVO
    {
        #region Definição de campos

        [DataMember]
        private string memberAccount;

        [DataMember]
        private List<FormFilterVO> filters;

        /// <summary>
        /// Nullable, so a constant of 0 stays distinct from no value at all.
        /// </summary>
        [DataMember]
        private Decimal? constant;

        [DataMember]
        private char mathOperator;

        [DataMember]
        private char constantType;

        [DataMember]
        private bool mirror;

        #endregion
        
        #region Getters & Setters

        public string MemberAccount
        {
            get { return memberAccount; }
            set { memberAccount = value; }
        }

        public List<FormFilterVO> Filters
        {
          get { return filters; }
          set { filters = value; }
        }

        public Decimal? Constant
        {
            get { return constant; }
            set { constant = value; }
        }

        public char MathOperator
        {
            get { return mathOperator; }
            set { mathOperator = value; }
        }
        
        public char ConstantType
        {
            get { return constantType; }
            set { constantType = value; }
        }

        public bool Mirror
        {
            get { return mirror; }
            set { mirror = value; }
        }

        /// <summary>
        /// Starts with an empty filter list so that Clone and callers can add filters right away.
        /// Data contract deserialization does not run this constructor, so after deserialization
        /// the list comes only from the serialized data.
        /// </summary>
        public TaskRuleFilterVO()
        {
            filters = new List<FormFilterVO>();
        }

        /// <summary>
        /// Filters are cloned one by one into the copy's own list, so adding or removing filters on
        /// the copy leaves the original list unchanged. Filters must not be null here.
        /// </summary>
        public TaskRuleFilterVO Clone()
        {
            TaskRuleFilterVO clone = new TaskRuleFilterVO();
            clone.MemberAccount = this.MemberAccount;
            foreach (var item in Filters)
            {
                clone.Filters.Add(item.Clone());
            }
            clone.Constant = this.Constant;
            clone.MathOperator = this.MathOperator;
            clone.ConstantType = this.ConstantType;
            clone.Mirror = this.Mirror;
            return clone;            
        }

        #endregion
    }
}
