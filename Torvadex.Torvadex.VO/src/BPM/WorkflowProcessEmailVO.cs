/*
 * Data-contract record for one process e-mail: code, process code, name, To, CC, subject, body and
 * an optional data-table code. The static Serialize and Deserialize methods convert it to and from
 * eight "%@|@%"-delimited fields in that fixed order.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using Newtonsoft.Json;
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using System.Text.RegularExpressions;
    using System.Runtime.Versioning;

    [DataContract, Serializable]
    public class WorkflowProcessEmailVO
    {
        private const string DELIMITER_PROPERTY = "%@|@%";
        private const string ER_DELIMITER_PROPERTY = @"\%\@\|\@\%";

        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public int ProcessCode { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string To { get; set; }

        [DataMember]
        public string CC { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Body { get; set; }

        [DataMember]
        public int? DataTableCode { get; set; }

        /// <summary>
        /// Example: Code 1, ProcessCode 2, Name "N", empty To/CC/Subject/Body and no data table
        /// give "1%@|@%2%@|@%N%@|@%%@|@%%@|@%%@|@%%@|@% ". No text field may contain "%@|@%" or
        /// "%#|#%", or the fields shift when read back.
        /// </summary>
        public static string Serialize(WorkflowProcessEmailVO email)
        {
            StringBuilder data = new StringBuilder();
            data.Append(email.Code);
            data.Append("%@|@%");
            data.Append(email.ProcessCode);
            data.Append("%@|@%");
            data.Append(email.Name);
            data.Append("%@|@%");
            data.Append(email.To);
            data.Append("%@|@%");
            data.Append(email.CC);
            data.Append("%@|@%");
            data.Append(email.Subject);
            data.Append("%@|@%");
            data.Append(email.Body);
            data.Append("%@|@%");
            int? dataTableCode = email.DataTableCode;
            // A missing DataTableCode is written as a single space so the eighth field always
            // exists.
            data.Append(dataTableCode.HasValue ? dataTableCode.GetValueOrDefault().ToString() : " ");
            return data.ToString();
        }

        public static WorkflowProcessEmailVO Deserialize(string data)
        {
            WorkflowProcessEmailVO emailVO = new WorkflowProcessEmailVO();
            // Needs at least eight fields, or indexing throws; the two codes must be integers.
            // Null text fields come back as empty strings.
            string[] strArray = Regex.Split(data, @"\%\@\|\@\%");
            emailVO.Code = int.Parse(strArray[0]);
            emailVO.ProcessCode = int.Parse(strArray[1]);
            emailVO.Name = strArray[2];
            emailVO.To = strArray[3];
            emailVO.CC = strArray[4];
            emailVO.Subject = strArray[5];
            emailVO.Body = strArray[6];
            // A blank eighth field leaves DataTableCode null.
            if (!string.IsNullOrEmpty(strArray[7].Trim()))
            {
                emailVO.DataTableCode = new int?(int.Parse(strArray[7]));
            }
            return emailVO;
        }
    }
}
