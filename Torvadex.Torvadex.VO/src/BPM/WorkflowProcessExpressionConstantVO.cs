/*
 * Expression item holding a literal string; ConstantClean returns it without surrounding double
 * quotes.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;

    public class WorkflowProcessExpressionConstantVO : WorkflowProcessExpressionItemVO
    {
        private string _constant;

        public WorkflowProcessExpressionConstantVO(string constant)
        {
            // Only the constructor maps null to empty; setting Constant to null afterwards makes
            // ConstantClean throw.
            if (constant == null)
            {
                constant = string.Empty;
            }
            this.Constant = constant;
        }

        public string Constant
        {
            get => 
                this._constant;
            set
            {
                this._constant = value;
            }
        }

        /// <summary>
        /// Strips at most one leading quote and one trailing quote, each checked on its own.
        /// Example: "\"abc\"" gives abc. A lone "\"" becomes "" after the first step, so the second
        /// step does nothing.
        /// </summary>
        public string ConstantClean
        {
            get
            {
                string constant = this.Constant;
                if (constant.StartsWith("\""))
                {
                    constant = constant.Substring(1);
                }
                if (constant.EndsWith("\""))
                {
                    constant = constant.Substring(0, constant.Length - 1);
                }
                return constant;
            }
        }
    }
}
