/*
 * Records one formula execution: its timing, rows affected, user and application, and the
 * formula's position, SQL, names and texts, with an optional formula code. It formats elapsed time
 * the same way FormExecutionVO does.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaExecutionVO
    {
        public int Code { get; set; }

        public DateTime ExecutionStart { get; set; }

        public DateTime? ExecutionEnd { get; set; }

        public int RowsAffected { get; set; }

        public string UserCode { get; set; }

        public int ApplicationCode { get; set; }

        public int FormulaPosition { get; set; }

        public string FormulaSQL { get; set; }

        public string FormulaName { get; set; }

        public string FormulaGroupName { get; set; }

        public string FormulaText { get; set; }

        public string FormulaHighLevelText { get; set; }

        public int? FormulaCode { get; set; }

        public FormulaExecutionVO()
        {
        }

        /// <summary>
        /// Its only caller, GetExecutionTimeFormated, first confirms that ExecutionEnd has a value,
        /// so reading .Value here does not hit a null.
        /// </summary>
        private TimeSpan GetExecutionTime()
        {
            return ExecutionEnd.Value.Subtract(ExecutionStart);
        }

        public string GetExecutionTimeFormated()
        {
            if (ExecutionEnd.HasValue)
                return GetExecutionTime().ToString();
            else
                return "";
        }
    }
}
