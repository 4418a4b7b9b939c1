/*
 * Keeps an ordered list of starter parameters, with an indexer that returns null instead of
 * throwing on a bad index and a lookup by parameter code. GetStarterParameterTriggerDataTable
 * joins this list with a process's parameter definitions to find the starter parameter that
 * receives a data table row. Clone rebuilds every entry through Create, so the copy holds new
 * parameter objects rather than shared ones.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.BPM
{
	[ Serializable()]
	[ DataContract()]
	public class WorkflowProcessStarterParameterCollectionVO : IEnumerable<WorkflowProcessStarterParameterVO>, ICloneable
	{
		/// <summary>
		/// The list is the only data member, so serialization carries just the parameters.
		/// </summary>
		[ DataMember()]
		private List<WorkflowProcessStarterParameterVO> _parameters = new List<WorkflowProcessStarterParameterVO>();

		public int Count
		{
			get { return (_parameters.Count); }
		}

		public WorkflowProcessStarterParameterVO this[int index]
		{
			get
			{
				// Out-of-range indexes, negatives included, give null here, whereas RemoveAt
				// passes the index straight to the list and throws.
				if (index < 0 || index >= this._parameters.Count)
					return null;

				return this._parameters[index];
			}
		}

		#region IEnumerable<WorkflowProcessStarterParameterVO> Members
		public IEnumerator<WorkflowProcessStarterParameterVO> GetEnumerator()
		{
			// Enumerates by index through the indexer, reading Count again on each step.
			for (int i = 0; i < this.Count; i++)
				yield return this[i];
		}
		#endregion

		#region IEnumerable Members
		IEnumerator IEnumerable.GetEnumerator()
		{
			return (this.GetEnumerator());
		}
		#endregion

		/// <summary>
		/// Always appends a new entry, even when one with the same parameterCode already exists;
		/// GetStarterParameter then finds the earliest one.
		/// </summary>
		public WorkflowProcessStarterParameterVO Create(int parameterCode, string valueDefault, bool visible, string expressionPreExecution)
		{
			WorkflowProcessStarterParameterVO starterParameter = new WorkflowProcessStarterParameterVO();

			starterParameter.ParameterCode = parameterCode;
			starterParameter.Value = valueDefault;
			starterParameter.Visible = visible;
			starterParameter.ExpressionPreExecution = expressionPreExecution;

			_parameters.Add(starterParameter);

			return starterParameter;
		}

		/// <summary>
		/// Localiza o cdigo da parametrizao do iniciador.
		/// </summary>
		/// <param name="parameterCode"></param>
		/// <returns></returns>
		public WorkflowProcessStarterParameterVO GetStarterParameter(int parameterCode)
		{
			// Returns the first entry with that parameter code, or null when none matches.
			return _parameters.Find(p => p.ParameterCode == parameterCode);
		}

		/// <summary>
		/// Retorna o parametro responsavel por receber a linha da tabela de dados que dispara o iniciador.
		/// </summary>
		/// <param name="process">Executado</param>
		/// <param name="dataTableCode">Tabela de dados</param>
		/// <returns>Parametro</returns>
		public WorkflowProcessStarterParameterVO GetStarterParameterTriggerDataTable(WorkflowProcessVO process, int dataTableCode)
		{
			// Walks the process parameters in order and returns the starter entry for the first
			// one typed DataTableRow whose SubType is the table code as text and that has an entry
			// here; table 7 matches SubType "7". Null when none qualifies.
			foreach (WorkflowProcessParameterVO processParameter in process.Parameters)
			{
				if (processParameter.Type != WorkflowProcessParameterType.DataTableRow || processParameter.SubType != dataTableCode.ToString())
					continue;

				WorkflowProcessStarterParameterVO starterParameter = GetStarterParameter(processParameter.Code);
				if (starterParameter == null)
					continue;

				return(starterParameter);
			}

			return null;
		}
		public void RemoveAt(int index)
		{
			_parameters.RemoveAt(index);
		}

		public void Remove(WorkflowProcessStarterParameterVO starterParameter)
		{
			_parameters.Remove(starterParameter);
		}

		public void Clear()
		{
			_parameters.Clear();
		}

		#region ICloneable Members

		public object Clone()
		{
			WorkflowProcessStarterParameterCollectionVO parameters = new WorkflowProcessStarterParameterCollectionVO();

			// StarterCode is not passed to Create, so every cloned entry keeps the default of
			// zero.
			foreach (WorkflowProcessStarterParameterVO starterParameter in this)
				parameters.Create(starterParameter.ParameterCode, starterParameter.Value, starterParameter.Visible, starterParameter.ExpressionPreExecution);

			return parameters;
		}
		#endregion
	}
}
