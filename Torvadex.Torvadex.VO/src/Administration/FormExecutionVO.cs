/*
 * Records one form execution: its start and end times, user, application, form id, MDX or SQL
 * text, name, type, cache flag and cell count. It can also format the elapsed time.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormExecutionVO
    {
        public int Code { get; set; }

        public DateTime ExecutionStart { get; set; }

        public DateTime? ExecutionEnd { get; set; }

        public string UserLogin { get; set; }

        public int ApplicationCode { get; set; }

        public int FormId { get; set; }

        public string FormMDXorSQL { get; set; }

        public string FormName { get; set; }

        public string FormType { get; set; }

        public bool FormCached { get; set; }

        public int NumCellFormTable { get; set; }

        public FormExecutionVO()
        {
        }

        /// <summary>
        /// Code is not set here and stays 0. Because end is a non-nullable DateTime, ExecutionEnd
        /// always has a value after this constructor runs.
        /// </summary>
        public FormExecutionVO(DateTime start, DateTime end, string userLogin, int applicationCode, int formId,
            string formMDXorSQL, string formName, string formType, bool formCached, int numCellFormTable)
        {
            ExecutionStart = start;
            ExecutionEnd = end;
            UserLogin = userLogin;
            ApplicationCode = applicationCode;
            FormId = formId;
            FormMDXorSQL = formMDXorSQL;
            FormName = formName;
            FormType = formType;
            FormCached = formCached;
            NumCellFormTable = numCellFormTable;
        }

        /// <summary>
        /// Reads ExecutionEnd.Value, so it is only called after GetExecutionTimeFormated has
        /// checked HasValue.
        /// </summary>
        private TimeSpan GetExecutionTime()
        {
            return ExecutionEnd.Value.Subtract(ExecutionStart);
        }

        public string GetExecutionTimeFormated()
        {
            // Returns "" when there is no end time. Otherwise it uses TimeSpan's default format,
            // so 90 seconds gives "00:01:30".
            if (ExecutionEnd.HasValue)
                return GetExecutionTime().ToString();
            else
                return "";
        }
    }
}
