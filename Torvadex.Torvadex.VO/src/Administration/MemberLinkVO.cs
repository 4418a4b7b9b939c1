using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// Informations about member link.
	/// </summary>
	[Serializable]
	[DataContract]
	public class MemberLinkVO
	{
		/// <summary>
		/// Gets or sets the link type.
		/// </summary>
		[DataMember]
		public MemberLinkType Type { get; set; }

		/// <summary>
		/// Gets or sets the source value or source id.
		/// </summary>
		[DataMember]
		public string Source { get; set; }

		/// <summary>
		/// Gets or sets the destination member id.
		/// </summary>
		[DataMember]
		public string Destination { get; set; }

		/// <summary>
		/// Gets or sets the destination value.
		/// </summary>
		[DataMember]
		public string DestinationValue { get; set; }
	}
}
