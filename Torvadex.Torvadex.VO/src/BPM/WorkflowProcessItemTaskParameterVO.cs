/*
 * Holds one task parameter mapping and its five-slot string form: code, load parameter code,
 * destination, process parameter code and the serialized process parameter, joined by a delimiter.
 * Absent values are written as a single space, and Deserialize turns blank numeric slots and a
 * blank process parameter slot back into null.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using System;

namespace Torvadex.Torvadex.VO.BPM
{
    [DataContract]
    [Serializable]
	public class WorkflowProcessItemTaskParameterVO
	{
		private const string DELIMITER_PARAMETER_PROPERTY = "%%@|@%%";
        /// <summary>
        /// The plain delimiter with each character escaped for Regex.Split.
        /// </summary>
        private const string ER_DELIMITER_PARAMETER_PROPERTY = @"\%\%\@\|\@\%\%";

        [DataMember]
		public int Code { get; set; }
        [DataMember]
		public int? ProcessParameterCode { get; set; }
        [DataMember]
		public WorkflowProcessParameterVO ProcessParameter { get; set; }
        [DataMember]
		public int? LoadParameterCode { get; set; }
        [DataMember]
		public string Destination { get; set; }

		public WorkflowProcessItemTaskParameterVO()
		{
			// Destination starts empty rather than null, so lookups by destination can call Equals
			// on it.
			Destination = string.Empty;
		}

		public static string Serialize(WorkflowProcessItemTaskParameterVO parameter)
		{
            StringBuilder par = new StringBuilder();
            par.Append(parameter.Code.ToString());
            par.Append(DELIMITER_PARAMETER_PROPERTY);
            par.Append(parameter.LoadParameterCode.HasValue ? parameter.LoadParameterCode.Value.ToString() : " ");
            par.Append(DELIMITER_PARAMETER_PROPERTY);
            par.Append(string.IsNullOrEmpty(parameter.Destination) ? " " : parameter.Destination);
            par.Append(DELIMITER_PARAMETER_PROPERTY);
            // The process parameter code is written only alongside a process parameter; without
            // one, both slots hold a space, so a code set without a process parameter is read back
            // as null.
            if (parameter.ProcessParameter != null)
            {
                par.Append(parameter.ProcessParameterCode.HasValue ? parameter.ProcessParameterCode.Value.ToString() : " ");
                par.Append(DELIMITER_PARAMETER_PROPERTY);
                par.Append(WorkflowProcessParameterVO.Serialize(parameter.ProcessParameter));
            }
            else
            {
                par.Append(" ");
                par.Append(DELIMITER_PARAMETER_PROPERTY);
                par.Append(" ");
            }
			return par.ToString();
		}

		public static WorkflowProcessItemTaskParameterVO Deserialize(string data)
		{
			WorkflowProcessItemTaskParameterVO parameter = new WorkflowProcessItemTaskParameterVO();
			string[] parts = Regex.Split(data, ER_DELIMITER_PARAMETER_PROPERTY);
			// Code is always written, so slot 0 is parsed without a blank check.
			parameter.Code = int.Parse(parts[0]);
            if (string.IsNullOrEmpty(parts[1].Trim()))
                parameter.LoadParameterCode = null;
            else
			    parameter.LoadParameterCode = int.Parse(parts[1]);
			// Destination is taken untrimmed, so an empty destination, which is written as a
			// space, comes back as " ".
			parameter.Destination = parts[2];
            if (string.IsNullOrEmpty(parts[3].Trim()))
                parameter.ProcessParameterCode = null;
            else
                parameter.ProcessParameterCode = int.Parse(parts[3]);
            if (string.IsNullOrEmpty(parts[4].Trim()))
                parameter.ProcessParameter = null;
            else
			    parameter.ProcessParameter = WorkflowProcessParameterVO.Deserialize(parts[4]);
			return parameter;
		}
	}
}
