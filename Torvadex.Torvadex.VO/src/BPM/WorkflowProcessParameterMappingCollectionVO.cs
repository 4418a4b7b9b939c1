/*
 * Holds the pairs that map a process parameter to a subprocess parameter and converts them to and
 * from one string. Each pair's text is joined with a private delimiter. Pairs are written by
 * parameter name and resolved on read against a supplied process parameter list and the
 * subprocess's own parameters. Lookups compare parameter Codes, and both indexer accessors ignore
 * out-of-range indexes instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessParameterMappingCollectionVO : IEnumerable<WorkflowProcessParameterMappingVO>
	{
		private const string DELIMITER_PARAMETERS = "%#|#%";
		private const string ER_DELIMITER_PARAMETERS = @"\%\#\|\#\%";

		List<WorkflowProcessParameterMappingVO> _parameters = new List<WorkflowProcessParameterMappingVO>();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public IEnumerator<WorkflowProcessParameterMappingVO> GetEnumerator()
		{
			for (int index = 0; index < this.Count; index++)
			{
				yield return this[index];
			}
		}

		public int Count
		{
			get { return _parameters.Count; }
		}

		public WorkflowProcessParameterMappingVO this[int index]
		{
			get 
			{
				if (index < 0 || index >= _parameters.Count)
					return null;

				return _parameters[index];
			}

			set
			{
				if (index < 0 || index >= _parameters.Count)
					return;

				_parameters[index] = value;
			}
		}

		public WorkflowProcessParameterMappingVO Create(WorkflowProcessParameterVO parameterProcess, WorkflowProcessParameterVO parameterSubprocess)
		{
			WorkflowProcessParameterMappingVO retorno = new WorkflowProcessParameterMappingVO();
			retorno.ParameterProcess = parameterProcess;
			retorno.ParameterSubprocess = parameterSubprocess;
			_parameters.Add(retorno);

			return retorno;
		}

		/// <summary>
		/// Copies the two parameter references into a new mapping through Create. The passed
		/// instance is not stored, so later changes to it do not reach the collection.
		/// </summary>
		public void Add(WorkflowProcessParameterMappingVO mapping)
		{
			this.Create(mapping.ParameterProcess, mapping.ParameterSubprocess);
		}

		/// <summary>
		/// Every stored mapping needs both parameters set, since the lookup reads their Codes for
		/// each entry it passes over.
		/// </summary>
		public WorkflowProcessParameterMappingVO GetParameterMapping(WorkflowProcessParameterVO parameterProcess, WorkflowProcessParameterVO parameterSubprocess)
		{
			return _parameters.Find(pm => pm.ParameterProcess.Code == parameterProcess.Code && pm.ParameterSubprocess.Code == parameterSubprocess.Code);
		}

		public bool HasMappingWithProcessParameter(WorkflowProcessParameterVO parameterProcess)
		{
			return _parameters.Find(pm => pm.ParameterProcess.Code == parameterProcess.Code) != null;
		}

		public bool HasSubProcessParameterMapping(WorkflowProcessParameterVO parameterSubprocess)
		{
			return _parameters.Find(pm => pm.ParameterSubprocess.Code == parameterSubprocess.Code) != null;
		}

		/// <summary>
		/// Returns the first mapping whose process parameter has this code, or null.
		/// </summary>
		public WorkflowProcessParameterMappingVO GetParameterMapping(int processParametercode)
		{
			return _parameters.Find(pm => pm.ParameterProcess.Code == processParametercode);
		}

		public void RemoveAt(int index)
		{
			if (index < 0 || index >= _parameters.Count)
				return;

			_parameters.RemoveAt(index);
		}

		public string Serialize()
		{
			return SerializeParameters(this);
		}

		public static string SerializeParameters(WorkflowProcessParameterMappingCollectionVO parameters)
		{
			StringBuilder data = new StringBuilder();

			foreach (WorkflowProcessParameterMappingVO parameter in parameters)
			{
				if (data.Length > 0)
					data.Append(DELIMITER_PARAMETERS);

				data.Append(WorkflowProcessParameterMappingVO.Serialize(parameter));
			}

			if (data.Length > 0)
				return data.ToString();
			else
				return " ";
		}

		/// <summary>
		/// Builds and returns a new collection and leaves this one unchanged. The process's
		/// parameters are turned into a list for name lookups.
		/// </summary>
		public WorkflowProcessParameterMappingCollectionVO Deserialize(string data, WorkflowProcessVO process, WorkflowProcessVO subprocess)
		{
			return DeserializeParameters(data, process.Parameters.ToList(), subprocess);
		}

		public static WorkflowProcessParameterMappingCollectionVO DeserializeParameters(string data, List<WorkflowProcessParameterVO> parametersProcess, WorkflowProcessVO subprocess)
		{
			WorkflowProcessParameterMappingCollectionVO retorno = new WorkflowProcessParameterMappingCollectionVO();

			// The " " that SerializeParameters writes for an empty set reads back as an empty
			// collection. Null data would throw on Trim.
			if (string.IsNullOrEmpty(data.Trim()))
				return retorno;

			string[] dataParameters = System.Text.RegularExpressions.Regex.Split(data, ER_DELIMITER_PARAMETERS); 
			foreach (string dataParameter in dataParameters)
				retorno.Add(WorkflowProcessParameterMappingVO.Deserialize(dataParameter, parametersProcess, subprocess));

			return retorno;
		}
	}
}
