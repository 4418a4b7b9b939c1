using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// Calculated member value.
	/// </summary>
	[Serializable]
	[DataContract]
	public class MemberCalculatedVO
	{
		#region Atributos

		/// <summary>
		/// Membro calculado.
		/// </summary>
		[DataMember]
		private String _name;

		/// <summary>
		/// Gets or sets the member name containing the parameters.
		/// </summary>
		[DataMember]
		private String _nameWithParameters;

		/// <summary>
		/// Expressão para calcular o membro de acordo com o nome.
		/// </summary>
		[DataMember]
		private String _expression = null;

		/// <summary>
		/// Expressão para calcular o membro de acordo com o nome.
		/// </summary>
		[DataMember]
		private String _expressionWithParameters = null;

		/// <summary>
		/// Expressão para calcular o membro de acordo com o nome.
		/// </summary>
		[DataMember]
		private String _expressionUsingIds = null;

		/// <summary>
		/// Id da dimensão que este membro calculado pertence.
		/// </summary>
		[DataMember]
		private String _dimensionID;

		/// <summary>
		/// Tipo do membro calculado.
		/// </summary>
		[DataMember]
		private FormulaType _memberType;

		/// <summary>
		/// O índice da regra de cálculo.
		/// </summary>
		[DataMember]
		private int _code;

		/// <summary>
		/// O tipo de cálculo a ser feito.
		/// </summary>
		[DataMember]
		private MemberCalculatedType _type;
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the member name.
		/// </summary>
		public String Name
		{
			get { return this._name; }
			set { this._name = value; }
		}

		/// <summary>
		/// Gets or sets the member name containing the parameters.
		/// </summary>
		public String NameWithParameters
		{
			get { return this._nameWithParameters; }
			set { this._nameWithParameters = value; }
		}

		/// <summary>
		/// Gets or sets the expression.
		/// </summary>
		public String Expression
		{
			get { return this._expression; }
			set { this._expression = value; }
		}

		/// <summary>
		/// Gets or sets the expression (containing the parameters).
		/// </summary>
		public String ExpressionWithParameters
		{
			get
			{
				return this._expressionWithParameters;
			}
			set
			{
				this._expressionWithParameters = value;
			}
		}

		/// <summary>
		/// Gets or sets the expression (comtaining the ids).
		/// </summary>
		public String ExpressionUsingIds
		{
			get
			{
				return this._expressionUsingIds;
			}
			set
			{
				this._expressionUsingIds = value;
			}
		}

		/// <summary>
		/// Gets or sets the dimension id.
		/// </summary>
		public String DimensionID
		{
			get { return this._dimensionID; }
			set { this._dimensionID = value; }
		}

		/// <summary>
		/// Gets or sets the formula type.
		/// </summary>
		public FormulaType MemberType
		{
			get { return this._memberType; }
			set { this._memberType = value; }
		}

		/// <summary>
		/// Gets or sets the member code.
		/// </summary>
		public Int32 Code
		{
			get
			{
				return this._code;
			}
			set
			{
				this._code = value;
			}
		}

		/// <summary>
		/// Gets or sets the rule type.
		/// </summary>
		public MemberCalculatedType Type
		{
			get { return this._type; }
			set { this._type = value; }
		}

		/// <summary>
		/// Análise do cálculo por inteligência do sistema.
		/// </summary>
		[NonSerialized]
		private FormulaSpecialVO _formulaSpecial;

		/// <summary>
		/// Analisador da fórmula do membro.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public FormulaSpecialVO FormulaSpecial
		{
			get
			{
				return this._formulaSpecial;
			}
			set
			{
				this._formulaSpecial = value;
			}
		}

		/// <summary>
		/// Determina se a agregação pelo próprio membro deverá ser feita
		/// como se fosse convergente (verdadeiro) ou divergente (falso).
		/// </summary>
		[DataMember]
		private Boolean _aliveAggregation;

		/// <summary>
		/// Determina se a agregação pelo próprio membro deverá ser feita
		/// como se fosse convergente (verdadeiro) ou divergente (falso).
		/// </summary>
		public Boolean AliveAggregation
		{
			get
			{
				return this._aliveAggregation;
			}
			set
			{
				this._aliveAggregation = value;
			}
		}

		/// <summary>
		/// Gets or sets the dynamic member name.
		/// </summary>
		[DataMember]
		private String _dynamicName;

		/// <summary>
		/// Gets or sets the dynamic member name.
		/// </summary>
		public String DynamicName
		{
			get
			{
				return this._dynamicName;
			}
			set
			{
				this._dynamicName = value;
			}
		}
		#endregion

		/// <summary>
		/// Default constructor.
		/// </summary>
		public MemberCalculatedVO()
		{
		}

		/// <summary>
		/// Clone member
		/// </summary>
		public MemberCalculatedVO Clone(Boolean cloneFormulaSpecial = false)
		{
			MemberCalculatedVO clone = new MemberCalculatedVO();
			clone.DimensionID = this.DimensionID;
			clone.Name = this.Name;
            clone.DynamicName = this.DynamicName;
			clone.NameWithParameters = this.NameWithParameters;
			clone.Expression = this.Expression;
			clone.ExpressionUsingIds = this.ExpressionUsingIds;
			clone.ExpressionWithParameters = this.ExpressionWithParameters;
			clone.MemberType = this.MemberType;
			clone.Code = this.Code;
			clone.Type = this.Type;
			if (cloneFormulaSpecial)
			{
				// Throws when FormulaSpecial is null and a deep copy is requested; otherwise the
				// clone shares the same analyser instance. DynamicName is copied, but
				// AliveAggregation is copied only after it.
				clone.FormulaSpecial = this.FormulaSpecial.Clone();
			}
			else
			{
				clone.FormulaSpecial = this.FormulaSpecial;
			}

			clone.AliveAggregation = this.AliveAggregation;

			return clone;
		}

		/// <summary>
		/// Determina se a fórmula faz a formatação de linha em branco.
		/// </summary>
		public Boolean IsFormatBlank()
		{
			// FormulaSpecial is not serialized, so it must be set again after deserialization
			// before any of these format checks are called.
			return this.FormulaSpecial.Block.GetFormats(FormulaSpecialItemFormatType.Blank).Count > 0;
		}

		/// <summary>
		/// Determina se a fórmula faz a formatação de cabeçalho.
		/// </summary>
		public Boolean IsFormatHeader()
		{
			return this.FormulaSpecial.Block.GetFormats(FormulaSpecialItemFormatType.Header).Count > 0;
		}

		/// <summary>
		/// Determina se a fórmula faz a formatação.
		/// </summary>
		/// <returns>
		///   <c>true</c> if this instance is format; otherwise, <c>false</c>.
		/// </returns>
		public Boolean IsFormat()
		{
			// A null filter asks for formats of every type.
			return this.FormulaSpecial.Block.GetFormats(null).Count > 0;
		}

		/// <summary>
		/// Determines or member has execution.
		/// </summary>
		/// <returns>True if has execution, False otherwise.</returns>
		public Boolean HasExecution()
		{
			List<FormulaSpecialItemFormatVO> formulaSpecialItemFormats = this.FormulaSpecial.Block.GetFormats(null);
			// With no formats at all, the member always executes; with formats, it executes only
			// if at least one of them is a comment.
			if (formulaSpecialItemFormats.Count == 0) // Não tem formatação, tem execução.
				return true;

			foreach (FormulaSpecialItemFormatVO formulaSpecialItemFormat in formulaSpecialItemFormats)
			{
				if (formulaSpecialItemFormat.Type == FormulaSpecialItemFormatType.Comment) // é comentário de backout.
					return true; // tem execução.
			}

			return false; // tem formatação mas não é comentário.
		}


		/// <summary>
		/// Determina se pode ou não fazer Backback para os membros de corpo do form.
		/// </summary>
		public Boolean CanBreakBack()
		{
			if (this.IsBreakBackComment())
				return true;

			return false;
		}

		#region Funções de breakback

		/// <summary>
		/// Determina se o formato é apenas comentário e se merece backback.
		/// </summary>
		public Boolean IsBreakBackComment()
		{
			return this.IsBreakBackComment(out FormulaSpecialItemFormatVO itemFormatBreakback);
		}

		/// <summary>
		/// Determina se o formato é apenas comentário e se merece backback.
		/// </summary>
		public Boolean IsBreakBackComment(out FormulaSpecialItemFormatVO itemFormatBreakback)
		{
			itemFormatBreakback = null; 
			List<FormulaSpecialItemFormatVO> formulaSpecialItemFormats = this.FormulaSpecial.Block.GetFormats(null);
			// Breakback is allowed only when there is exactly one format and it is a comment; any
			// other format, or more than one, rules it out.
			if (formulaSpecialItemFormats.Count != 1 || formulaSpecialItemFormats[0].Type != FormulaSpecialItemFormatType.Comment) // só um formato e de comentário.
				return false;

			itemFormatBreakback = formulaSpecialItemFormats[0];
			return true;
		}

		/// <summary>
		/// Gera um ID único de um membro calculado.
		/// </summary>
		/// <param name="dimension">Dimensão que este membro calculado pertence.</param>
		/// <returns>ID único.</returns>
		public String GenerateUniqueID(DimensionVO dimension)
		{
			// For example, dimension Time with code -2 gives "[Time].[Time].[&-2]", which
			// GetMemberCalculatedCode parses back.
			return String.Format("[{0}].[{0}].[&{1}]", dimension.getName(), this.Code);
		}

		/// <summary>
		/// Recupera o código do membro calculado através do unique id utilizado no servidor.
		/// </summary>
		/// <param name="dimension">Dimensão do membro calculado.</param>
		/// <param name="uniqueID">ID único utilizado no servidor.</param>
		/// <returns>Se existir um membro calculado o número do membro, caso contrário null.</returns>
		public static Nullable<Int32> GetMemberCalculatedCode(DimensionVO dimension, String uniqueID)
		{
			Match match = Regex.Match(uniqueID, @"\[(?<dimension>(\w|\s)+)\]\.\[(?<hierarchy>(\w|\s)+)\]\.(?<uniqueId>\[(\w|\s|\.|/|%|-|\(|\)|\$|\u20AC|\+|\,|\&|\~|\:)+\](\.\[(\w|\s|\.|/|%|-|\(|\)|\$|\u20AC|\+|\,|\&|\~|\:)+\])*)(?<hierarchyDatamember>\.DataMember)?");
			// Regex.Match never returns null; a failed match has empty groups, so the dimension
			// comparison is what rejects it.
			if (match == null) return null;
			if (match.Groups["dimension"].Value != dimension.getName()) return null; // Membro calculado está na outra dimensão.
			String uniqueIdItem = match.Groups["uniqueId"].Value;
			Int32 iRegRule;
			// Strips the leading "[&" and the trailing "]"; for example, "[&-2]" yields -2. A
			// chained unique id ending in "]" fails to parse and gives null.
			if (uniqueIdItem.StartsWith("[&") && Int32.TryParse(uniqueIdItem.Substring(2, uniqueIdItem.Length - 3), out iRegRule))
				return iRegRule;
			return null; // Formato não conhecido!
		}
		#endregion

		/// <summary>
		/// Compares the serialized identity fields; DynamicName, AliveAggregation and
		/// FormulaSpecial are not compared.
		/// </summary>
		public bool Equal(MemberCalculatedVO member)
		{
			if (member.Name != this.Name) return false;
			if (member.NameWithParameters != this.NameWithParameters) return false;
			if (member.DimensionID != this.DimensionID) return false;
			if (member.Expression != this.Expression) return false;
			if (member.ExpressionWithParameters != this.ExpressionWithParameters) return false;
			if (member.ExpressionUsingIds != this.ExpressionUsingIds) return false;
			if (member.MemberType != this.MemberType) return false;
			if (member.Code != this.Code) return false;
			if (member.Type != this.Type) return false;
			return true;
		}
	}
}
