/*
 * Carries the outcome of a rule evaluation: a validity flag and four optional decimal values. Each
 * value is Nullable<Decimal>, so null marks a value that was never set, and the flag defaults to
 * false. There is no logic here, only field-backed properties.
 */
using System;

namespace Torvadex.Torvadex.VO
{
    public class RuleResponseVO : Object
    {
        private Boolean valid;
        private Nullable<Decimal> firstValue;

        /// <summary>
        /// SecondValueAccount and SecondValueConstant are set independently of SecondValue, and no
        /// code here derives one from the others.
        /// </summary>
        private Nullable<Decimal> secondValue;
        private Nullable<Decimal> secondValueAccount;
        private Nullable<Decimal> secondValueConstant;

        public Boolean Valid
        {
            get { return this.valid; }
            set { this.valid = value; }
        }

        public Nullable<Decimal> FirstValue
        {
            get { return this.firstValue; }
            set { this.firstValue = value; }
        }

        public Nullable<Decimal> SecondValue
        {
            get { return this.secondValue; }
            set { this.secondValue = value; }
        }

        public Nullable<Decimal> SecondValueAccount
        {
            get { return this.secondValueAccount; }
            set { this.secondValueAccount = value; }
        }

        public Nullable<Decimal> SecondValueConstant
        {
            get { return this.secondValueConstant; }
            set { this.secondValueConstant = value; }
        }
    }
}
