/*
 * Holds one driver-analysis context: an application code, a map from context keys to single string
 * values, source, destination and percentage amounts, decimals and display flags, marked for both
 * binary and data-contract serialization. IsEqual compares two contexts by application code and
 * context map only, and Clone builds a copy that owns its own dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Analysis
{
	[ Serializable()]
	[ DataContract()]
	public class DriverAnalysisContextVO
	{
		#region Properties

		[ DataMember()] public string Name { get; set; }
		[ DataMember()] public int ApplicationCode { get; set; }
		[ DataMember()] public Dictionary<string, string> Context { get; set; }
		[ DataMember()] public decimal? ValueSource { get; set; }
		[ DataMember()] public decimal? ValueDestination { get; set; }
		[ DataMember()] public decimal? ValuePercentage { get; set; }
		[ DataMember()] public int? Decimals { get; set; }
		[ DataMember()] public bool Editable { get; set; }
		[ DataMember()] public bool Visible { get; set; }
		[ DataMember()] public bool IsHigherBetter { get; set; }

		#endregion

		#region Constructor
		public DriverAnalysisContextVO()
		{
			// Context starts as an empty dictionary so that IsEqual and Clone can read its Count
			// and enumerate it without a null check.
			this.Context = new Dictionary<string, string>();
			// New contexts default to higher-is-better; Clone copies whatever value is current.
			this.IsHigherBetter = true;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Name, the amounts, Decimals and the flags play no part in equality. Equal counts plus
		/// every key of this map found in the other with the same value mean both maps match, so
		/// {A:x, B:y} equals {B:y, A:x}. A null argument throws.
		/// </summary>
		public bool IsEqual(DriverAnalysisContextVO driverAnalysisContext)
		{
			// Verifica se a aplicao diferente
			if (this.ApplicationCode != driverAnalysisContext.ApplicationCode)
				return false;

			// Verifica se a quantidade do contexto diferente
			if (this.Context.Count != driverAnalysisContext.Context.Count)
				return false;

			// Varre a tabela de contexto, para verificar diferenas
			foreach (KeyValuePair<string, string> valueContext in Context)
				if (!driverAnalysisContext.Context.ContainsKey(valueContext.Key)
						|| valueContext.Value != driverAnalysisContext.Context[valueContext.Key])
					return false;

			return true;
		}

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns>DriverAnalysisContextVO</returns>
		public DriverAnalysisContextVO Clone()
		{
			DriverAnalysisContextVO driverAnalysisContext = new DriverAnalysisContextVO();

			driverAnalysisContext.Name = this.Name;
			driverAnalysisContext.ApplicationCode = this.ApplicationCode;

			// Entries are copied one by one into the clone's new dictionary, so later edits to
			// either map do not reach the other; the key and value strings are shared.
			foreach (KeyValuePair<string, string> context in this.Context)
				driverAnalysisContext.Context.Add(context.Key, context.Value);

			driverAnalysisContext.ValueSource = this.ValueSource;
			driverAnalysisContext.ValueDestination = this.ValueDestination;
			driverAnalysisContext.ValuePercentage = this.ValuePercentage;
			driverAnalysisContext.Decimals = this.Decimals;
			driverAnalysisContext.Editable = this.Editable;
			driverAnalysisContext.Visible = this.Visible;
			driverAnalysisContext.IsHigherBetter = this.IsHigherBetter;

			return (driverAnalysisContext);
		}
		#endregion
	}
}
