/*
 * Data-contract record that names a process, a parameter and a data-table column, with an optional
 * index. Its static methods turn it into four "%@|@%"-delimited fields and back. The collection
 * class joins these strings with its own separator.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using Newtonsoft.Json;
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Versioning;
    using System.Text;
    using System.Text.RegularExpressions;

    [DataContract, Serializable]
    public class WorkflowProcessDataTableResponsibleParameterVO
    {
        private const string DELIMITER_PROPERTY = "%@|@%";
        private const string ER_DELIMITER_PROPERTY = @"\%\@\|\@\%";

        [DataMember]
        public int ProcessCode { get; set; }

        [DataMember]
        public int ParameterCode { get; set; }

        [DataMember]
        public string DataTableResponsibleColumnName { get; set; }

        [DataMember]
        public int? ParameterIndex { get; set; }

        /// <summary>
        /// Example: ProcessCode 5, ParameterCode 7, column "Owner" and no index give
        /// "5%@|@%7%@|@%Owner%@|@% ". A missing index is written as a single space so the fourth
        /// field still exists.
        /// </summary>
        public static string Serialize(WorkflowProcessDataTableResponsibleParameterVO responsibleParameter)
        {
            StringBuilder data = new StringBuilder();
            data.Append(responsibleParameter.ProcessCode);
            data.Append("%@|@%");
            data.Append(responsibleParameter.ParameterCode);
            data.Append("%@|@%");
            data.Append(responsibleParameter.DataTableResponsibleColumnName);
            data.Append("%@|@%");
            if (responsibleParameter.ParameterIndex.HasValue)
            {
                data.Append(responsibleParameter.ParameterIndex.Value);
            }
            else
            {
                data.Append(" ");
            }
            return data.ToString();
        }

        public static WorkflowProcessDataTableResponsibleParameterVO Deserialize(string data)
        {
            WorkflowProcessDataTableResponsibleParameterVO responsibleParameterVO = new WorkflowProcessDataTableResponsibleParameterVO();
            // Needs at least four fields, or indexing throws; non-numeric codes make int.Parse
            // throw. A null column name is written as nothing, so it comes back as an empty
            // string.
            string[] strArray = Regex.Split(data, @"\%\@\|\@\%");
            responsibleParameterVO.ProcessCode = int.Parse(strArray[0]);
            responsibleParameterVO.ParameterCode = int.Parse(strArray[1]);
            responsibleParameterVO.DataTableResponsibleColumnName = strArray[2];
            // A blank fourth field, such as the serializer's single space, leaves ParameterIndex
            // null.
            if (!string.IsNullOrEmpty(strArray[3].Trim()))
            {
                responsibleParameterVO.ParameterIndex = new int?(int.Parse(strArray[3]));
            }
            return responsibleParameterVO;
        }
    }
}
