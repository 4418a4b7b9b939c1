/*
 * Describes a cycle among special formulas: recursion and circular-reference flags, the codes of
 * the formulas involved, and an identifier string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
	[DataContract, System.Serializable()]
	public class FormulaSpecialCycleVO
	{
		[DataMember]
		public bool Recursion { get; set; }
		[DataMember]
		public bool CircularReference { get; set; }
		[DataMember]
        public List<int> FormulasCode { get; set; }
        /// <summary>
        /// The loaded formula objects are excluded from XML serialization, and without DataMember
        /// they are left out of the data contract too, so only FormulasCode identifies the formulas
        /// there.
        /// </summary>
        [XmlIgnore]
        public List<FormulaSpecialVO> Formulas { get; set; }
        [DataMember]
        public string GUID { get; set; }

		/// <summary>
		/// Both lists start empty rather than null, so callers can add to them right away.
		/// </summary>
		public FormulaSpecialCycleVO()
		{
            FormulasCode = new List<int>();
            Formulas = new List<FormulaSpecialVO>();
		}
	}
}
