/*
 * Describes one filter page of a driver analysis: application, dimension, source and destination
 * member ids, the filter control type and selection flags.
 */
using System;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace Torvadex.Torvadex.VO.Analysis
{
	[ Serializable()]
	[ DataContract()]
	public class DriverAnalysisPageVO
	{
		#region Properties
		[ DataMember()] public int ApplicationCode { get; set; }
		[ DataMember()] public string DimensionID { get; set; }
		[ DataMember()] public string MemberSourceUniqueID { get; set; }
		[ DataMember()] public string MemberDestinationUniqueID { get; set; }
		[ DataMember()] public FormFilterType Type { get; set; }
		[ DataMember()] public bool IsMultiSelection { get; set; }
		[ DataMember()] public bool IsReadOnly { get; set; }
		#endregion

		public DriverAnalysisPageVO()
		{
			// New pages default to the drop-down tree filter control.
			this.Type = FormFilterType.WebDropDownTree;
		}

		#region Methods
		/// <summary>
		/// Only ApplicationCode and DimensionID decide equality, so pages on the same dimension
		/// with different members, Type or flags still compare equal.
		/// </summary>
		public bool IsEqual(DriverAnalysisPageVO driverAnalysisPage)
		{
			// Verifica se a aplicao diferente
			if(this.ApplicationCode != driverAnalysisPage.ApplicationCode)
				return false;

			// Verifica se a dimenso diferente
			if(this.DimensionID != driverAnalysisPage.DimensionID)
				return false;

			return true;
		}
		#endregion
	}
}
