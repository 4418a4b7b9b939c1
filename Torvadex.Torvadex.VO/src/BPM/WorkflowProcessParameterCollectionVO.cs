/*
 * Holds a process's parameters in a list and converts the whole set to and from one string. Each
 * parameter is written by WorkflowProcessParameterVO.Serialize and joined with a private
 * delimiter. An empty set is written as a single space, which DeserializeParameters reads back as
 * an empty list. Lookups return the first match or null, and Deserialize replaces the list rather
 * than adding to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessParameterCollectionVO : IEnumerable<WorkflowProcessParameterVO>
	{
		private const string DELIMITER_PARAMETERS = "%#|#%";
		private const string ER_DELIMITER_PARAMETERS = @"\%\#\|\#\%";

		List<WorkflowProcessParameterVO> _parameters = new List<WorkflowProcessParameterVO>();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public IEnumerator<WorkflowProcessParameterVO> GetEnumerator()
		{
			// Goes through the indexer and re-reads Count on each step.
			for (int index = 0; index < this.Count; index++)
			{
				yield return this[index];
			} 
		}

		public int Count
		{
			get { return _parameters.Count; }
		}

		
		/// <summary>
		/// An index out of range returns null instead of throwing.
		/// </summary>
		public WorkflowProcessParameterVO this[int index]
		{
			get 
			{
				if (index < 0 || index >= _parameters.Count)
					return null;

				return _parameters[index];
			}
		}

		public bool HasTypeMemberParameter
		{
			get 
			{
				return _parameters.Find(p => p.Type == WorkflowProcessParameterType.Member) != null;
			}
		}
		 
		/// <summary>
		/// Adds the new parameter before returning it, so the caller fills in an object the
		/// collection already holds.
		/// </summary>
		public WorkflowProcessParameterVO Create()
		{
			WorkflowProcessParameterVO retorno = new WorkflowProcessParameterVO();
			_parameters.Add(retorno);

			return retorno;
		}
		
		public WorkflowProcessParameterVO GetParameter(int parameterCode)
		{
			return _parameters.Find(p => p.Code == parameterCode);
		}

		public WorkflowProcessParameterVO GetParameter(string parameterName)
		{
			return _parameters.Find(p => p.Name == parameterName);
		}

		public WorkflowProcessParameterVO GetParameter(WorkflowProcessParameterType type)
		{
			return _parameters.Find(p => p.Type == type);
		}

		/// <summary>
		/// Looks only at Member parameters with a non-empty SubType, which must hold at least two
		/// '|'-separated parts. The second part is compared, so SubType "a|7" matches dimensionId
		/// "7".
		/// </summary>
		public WorkflowProcessParameterVO GetParameterByDimensionId(string dimensionId)
		{
			List<WorkflowProcessParameterVO> dimensions = _parameters.FindAll(p => p.Type == WorkflowProcessParameterType.Member);
			foreach (WorkflowProcessParameterVO parameter in dimensions)
			{
				if (!String.IsNullOrEmpty(parameter.SubType) && parameter.SubType.Split('|')[1] == dimensionId)
					return parameter;
			}
			return null;
		}

		public void Add(WorkflowProcessParameterVO parameter)
		{
			_parameters.Add(parameter);
		}

		/// <summary>
		/// Removes only the first parameter with that name, and does nothing when none matches.
		/// </summary>
		public void Remove(string parameterName)
		{
			WorkflowProcessParameterVO parameter = GetParameter(parameterName);
			if (parameter == null)
				return;

			_parameters.Remove(parameter);
		}

		public void Remove(WorkflowProcessParameterVO parameter)
		{
			_parameters.Remove(parameter);
		}

		public string Serialize()
		{
			return SerializeParameters(_parameters);
		}

		public static string SerializeParameters(List<WorkflowProcessParameterVO> parameters)
		{
			StringBuilder data = new StringBuilder();

			foreach (WorkflowProcessParameterVO parameter in parameters)
			{
				if (data.Length > 0)
					data.Append(DELIMITER_PARAMETERS);

				data.Append(WorkflowProcessParameterVO.Serialize(parameter));
			}

			// A single space stands for an empty set. DeserializeParameters trims its input and
			// treats blank text as no parameters.
			if (data.Length > 0)
				return data.ToString();
			else
				return " ";
		}

		public void Deserialize(string data)
		{
			this._parameters = DeserializeParameters(data);
		}

		public static List<WorkflowProcessParameterVO> DeserializeParameters(string data)
		{
			List<WorkflowProcessParameterVO> retorno = new List<WorkflowProcessParameterVO>();

			// data must not be null, because Trim is called on it. Whitespace-only input,
			// including the " " written for an empty set, gives an empty list.
			if (string.IsNullOrEmpty(data.Trim()))
				return retorno;

			string[] dataParameters = System.Text.RegularExpressions.Regex.Split(data, ER_DELIMITER_PARAMETERS);
			foreach (string dataParameter in dataParameters)
				retorno.Add(WorkflowProcessParameterVO.Deserialize(dataParameter));

			return retorno;
		}
	}
}
