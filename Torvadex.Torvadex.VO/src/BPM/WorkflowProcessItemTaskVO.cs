/*
 * Models a task node in a workflow diagram. It holds the task's settings and owns its parameter
 * and action collections. Through the single-connection interfaces, it has at most one incoming
 * and one outgoing connection, which the base class's connect and disconnect methods fill in.
 * Several settings share one delimited string, Value: Values splits it into a list and joins it
 * back, and the GetValue accessors read fixed positions of that list, returning empty text where a
 * position is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemTaskVO : WorkflowProcessItemVO, IWorkflowProcessItemIncomingConnection, IWorkflowProcessItemOutgoingConnection
	{
		public override WorkflowProcessItemType ItemType
		{
			get { return WorkflowProcessItemType.User; }
		}

		public WorkflowProcessItemTaskType TaskType { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Value { get; set; }

		public bool Sync { get; set; }

		public int? ApplicationCode { get; set; }

		public string ExpressionDaysDeadline { get; set; }

		public string ExpressionDaysDeadlineResponsibles { get; set; }

		public string ExpressionDateMinimum { get; set; }

		public int? ProcessStarterCode { get; set; }

		public int? EmailTaskStart { get; set; }
		public int? EmailTaskApprove { get; set; }
		public int? EmailTaskReject { get; set; }
		public int? EmailTaskDeadline { get; set; }
		public int? EmailTaskDeadlined { get; set; }

		public string DataTableResponsibleColumnNameValue { get; set; }
		public string ExpressionPreExecution { get; set; }
		public string ExpressionPosExecution { get; set; }
		public bool? FixedPages { get; set; }
		public bool? AutomaticApproval { get; set; }
		public bool? AutomaticPermission { get; set; }

		public bool? FormulaUseAllFormulas { get; set; }

		public WorkflowProcessItemTaskViewType ViewType { get; set; }

		/// <summary>
		/// Created once per task and exposed without a setter, so callers can change its contents
		/// but cannot replace the collection.
		/// </summary>
		WorkflowProcessItemTaskParameterCollectionVO _parameters = new WorkflowProcessItemTaskParameterCollectionVO();

		public WorkflowProcessItemTaskParameterCollectionVO Parameters
		{
			get { return _parameters; }
		}

		public List<string> Values
		{
			get
			{
				// Splits on the regex-escaped delimiter, so "a#|#b" gives ["a","b"] and an empty
				// Value gives a one-element list holding "". A null Value makes Regex.Split throw
				// ArgumentNullException, so the constructor starts Value as empty text.
				string[] values = Regex.Split(Value, ER_DELIMITER_TASK_VALUE);
				List<string> retorno = new List<string>();

				foreach (string v in values)
					retorno.Add(v);

				return retorno;
			}

			set
			{
				// Joins with the plain delimiter, which makes this the inverse of the getter. An
				// element that itself contains "#|#" reads back as two elements.
				this.Value = string.Join(DELIMITER_TASK_VALUE, value);
			}
		}

		public string ActionLabel { get; set; }

		WorkflowProcessItemTaskActionCollectionVO _actions = new WorkflowProcessItemTaskActionCollectionVO();

		public WorkflowProcessItemTaskActionCollectionVO Actions
		{
			get { return _actions; }
		}

		/// <summary>
		/// Leaves every string empty rather than null, so Values and GetValue work on a new task.
		/// Sync starts as true.
		/// </summary>
		public WorkflowProcessItemTaskVO()
		{
			this.TaskType = WorkflowProcessItemTaskType.Undefined;
			this.Name = String.Empty;
			this.Description = String.Empty;
			this.Value = String.Empty;
			this.Sync = true;
			this.ActionLabel = String.Empty;
		}

		public WorkflowProcessItemConnectionVO IncomingConnection { get; set; }
		/// <summary>
		/// Taken from the source end of the incoming connection, and null while no connection is
		/// attached. The base class's AcceptIncommingConnection uses this null to allow a link.
		/// </summary>
		public WorkflowProcessItemVO IncomingItem
		{
			get
			{
				if (this.IncomingConnection == null)
					return null;

				return this.IncomingConnection.ItemSource;
			}
		}

		public WorkflowProcessItemConnectionVO OutgoingConnection { get; set; }
		public WorkflowProcessItemVO OutgoingItem
		{
			get
			{
				if (this.OutgoingConnection == null)
					return null;

				return this.OutgoingConnection.ItemDestination;
			}
		}

		/// <summary>
		/// Splits Value afresh on each call. A negative or too-large index returns empty text, so
		/// with Value "x#|#y", GetValue(5) gives "".
		/// </summary>
		public string GetValue(int index)
		{
			List<string> values = this.Values;

			if (0 <= index && index < values.Count)
				return values[index];
			else
				return string.Empty;
		}
		public string GetValueInferColumnsDataType()
		{
			// Lower-cased, so callers compare the result against lower-case text.
			return GetValue(9).ToLower();
		}
		public string GetValueSendCommand()
		{
			return GetValue(10).ToLower();
		}
		public int? GetValueSendCommandSourceDataTableCode()
		{
			int retorno;
			// Empty or non-integer text at position 11 gives null instead of an exception, and
			// "12" gives 12.
			if (int.TryParse(GetValue(11), out retorno))
				return retorno;
			else
				return null;
		}
		public string GetValueTruncateDestinationTable()
		{
			return GetValue(12).ToLower();
		}
		public string GetValueSendCommandSQL()
		{
			return GetValue(13);
		}
		public string GetValueSendCommandDestinationTableName()
		{
			return GetValue(14);
		}
		public string GetValueSendCommandColumnsMapping()
		{
			return GetValue(15);
		}
	}
}
