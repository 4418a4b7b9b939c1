/*
 * Pairs one process parameter with one subprocess parameter and writes the pair as the two
 * parameter names joined by a private delimiter, so "Total" and "Amount" become
 * "Total%@|@%Amount".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.BPM
{
	[DataContract]
	[Serializable]
	public class WorkflowProcessParameterMappingVO
	{
		private const string DELIMITER_PARAMETER_PROPERTY = "%@|@%";
		private const string ER_DELIMITER_PARAMETER_PROPERTY = @"\%\@\|\@\%";

		[DataMember]
		public WorkflowProcessParameterVO ParameterProcess { get; set; }

		[DataMember]
		public WorkflowProcessParameterVO ParameterSubprocess { get; set; }

		public static string Serialize(WorkflowProcessParameterMappingVO parameter)
		{
			StringBuilder retorno = new StringBuilder();
			retorno.Append(parameter.ParameterProcess.Name);
			retorno.Append(DELIMITER_PARAMETER_PROPERTY);
			retorno.Append(parameter.ParameterSubprocess.Name);

			return retorno.ToString();
		}

		public static WorkflowProcessParameterMappingVO Deserialize(string data, WorkflowProcessVO process, WorkflowProcessVO subprocess)
		{
			return Deserialize(data, process.Parameters.ToList(), subprocess);
		}

		/// <summary>
		/// Resolves both names to the first parameter with that name, the process side from the
		/// given list and the subprocess side from the subprocess's collection. A name not found
		/// leaves that side null, and data must contain the delimiter so a second part exists.
		/// </summary>
		public static WorkflowProcessParameterMappingVO Deserialize(string data, List<WorkflowProcessParameterVO> parameters, WorkflowProcessVO subprocess)
		{
			WorkflowProcessParameterMappingVO retorno = new WorkflowProcessParameterMappingVO();
			string[] dataPropertys = System.Text.RegularExpressions.Regex.Split(data, ER_DELIMITER_PARAMETER_PROPERTY);

			retorno.ParameterProcess = parameters.Find(p => p.Name == dataPropertys[0]);
			retorno.ParameterSubprocess = subprocess.Parameters.GetParameter(dataPropertys[1]);

			return retorno;
		}
	}
}
