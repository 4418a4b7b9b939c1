/*
 * Pairs a rule code with a user for data contract serialization. The DataMember attributes sit on
 * the private fields, so serialization reads and writes those fields directly, and the public
 * properties only pass values through.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Workflow    
{
	/// <summary>
	/// Representa o Value Object da classe SYW024_USU_REGRAS.
	/// Tabela: SYW024_USU_REGRAS
	/// </summary>
	/// <CreationDate>2014-06-19</CreationDate>
	[Serializable] 
	[DataContract]
	public class RuleEmailVO 
	{
		#region Definição de campos 

		[DataMember]
        private Int32 code;

		[DataMember] 
        private Int32 rule;

		[DataMember] 
        private String user;

		#endregion
		
		#region Getters & Setters 

		public Int32 Code
		{
			get { return code; }
			set { code = value; }		
		}

		public Int32 Rule
		{
			get { return rule; }
			set { rule = value; }		
		}

		public String User
		{
			get { return user; }
			set { user = value; }		
		}

        #endregion
	}
}
