/*
 * Serializable record linking a user code to an application and an XML code, with an integer
 * position.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Analysis
{
	[ Serializable()]
	[ DataContract()]
	public class DriverAnalysisUserVO
	{
		#region Properties
		[ DataMember()] public int ApplicationCode { get; set; }
		[ DataMember()] public int XMLCode { get; set; }
		[ DataMember()] public string UserCode { get; set; }
		[ DataMember()] public int Position { get; set; }
		#endregion
	}
}
