/*
 * Serializable binding of a process parameter code to a starter, with a value, a visibility flag
 * and a pre-execution expression.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.BPM
{
	[Serializable()]
	[DataContract()]
	public class WorkflowProcessStarterParameterVO : ICloneable
	{
		[DataMember()]public int StarterCode { get; set; }
		[DataMember()]public int ParameterCode { get; set; }
		[DataMember()]public string Value { get; set; }
		[DataMember()]public bool Visible { get; set; }
		[DataMember()]public string ExpressionPreExecution { get; set; }

		#region ICloneable Members

		/// <summary>
		/// Explicit interface implementation, so Clone is reachable only through ICloneable; it
		/// copies all five properties into a new object.
		/// </summary>
		object ICloneable.Clone()
		{
			return new WorkflowProcessStarterParameterVO()
			{
				StarterCode = this.StarterCode,
				ParameterCode = this.ParameterCode,
				Value = this.Value,
				Visible = this.Visible,
				ExpressionPreExecution = this.ExpressionPreExecution
			};
		}
		#endregion
	}
}
