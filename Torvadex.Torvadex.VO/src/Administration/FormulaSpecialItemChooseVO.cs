using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe do item de escolha de membros
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemChooseVO : FormulaSpecialBlockVO
    {
        #region Properties
        /// <summary>
        /// Tipo do Choose
        /// </summary>
        public FormulaSpecialItemChooseType Type { get; set; }
        /// <summary>
        /// Blocos do choose
        /// </summary>
		public List<FormulaSpecialItemVO> Blocks
		{
			get
			{
				List<FormulaSpecialItemVO> output = new List<FormulaSpecialItemVO>();
				foreach (FormulaSpecialItemVO item in this)
				{
					// Blocks and non-dimension members are kept in child order. Dimension members
					// are left out here and returned by Dimensions instead.
					if (item.IsBlock)
						output.Add(item);
					else if (item.IsMember)
					{
						FormulaSpecialItemMemberVO member = item as FormulaSpecialItemMemberVO;
						if (!member.IsDimension)	// Apenas para membros (não é dimensão)
							output.Add(item);
					}
				}
				return output;
			}
		}
        /// <summary>
        /// Itens do choose
        /// </summary>
		public List<FormulaSpecialItemMemberVO> Dimensions
		{
			get
			{
				List<FormulaSpecialItemMemberVO> output = new List<FormulaSpecialItemMemberVO>();
				foreach (FormulaSpecialItemVO item in this)
				{
					if (item.IsMember)
					{
						FormulaSpecialItemMemberVO member = item as FormulaSpecialItemMemberVO;
						// Only dimension members used for grouping are returned.
						if (member.IsDimension)	// Apenas para dimensões group by
							output.Add(member);
					}
				}
				return output;
			}
		}
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma nova instância de FormulaSpecialItemChooseVO
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        public FormulaSpecialItemChooseVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }
        #endregion Constructors

        #region Members
        /// <summary>
        /// Clona o item atual
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        /// <returns>Clone do item</returns>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemChooseVO item = new FormulaSpecialItemChooseVO(parent);
            item.Type = Type;
            foreach (FormulaSpecialItemVO cloneItem in this)
            {
                item.Add(cloneItem.Clone(item));
            }
            return item;
        }
        /// <summary>
        /// Carrega o valor MDX do atributo
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>MDX do atributo</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // Blocks are always written before dimensions, whatever their order among the
            // children. Blocks get parentheses and members do not. For example, "Choose(1, (b), m,
            // [d])".
            builder.AppendFormat("Choose({0}", (int)Type);
			foreach (FormulaSpecialItemVO item in Blocks)
			{
				if (item.IsBlock)
					builder.AppendFormat(", ({0})", item.GetFormulaText(cube));
				else
					builder.AppendFormat(", {0}", item.GetFormulaText(cube));
			}

			foreach (FormulaSpecialItemMemberVO dimension in Dimensions)
			{
				builder.AppendFormat(", {0}", dimension.GetFormulaText(cube));
			}
            builder.Append(")");
            return builder.ToString();
        }
        /// <summary>
        /// Carrega o valor de alto nível do atributo
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do atributo</returns>
        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Choose({0}", (int)Type);
			foreach (FormulaSpecialItemVO item in Blocks)
			{
				if (item.IsBlock)
					builder.AppendFormat(", ({0})", item.GetTextHighLevel(cube));
				else
					builder.AppendFormat(", {0}", item.GetTextHighLevel(cube));
			}

			foreach (FormulaSpecialItemMemberVO dimension in Dimensions)
			{
				builder.AppendFormat(", {0}", dimension.GetFormulaText(cube));
			}

			builder.Append(")");
            return builder.ToString();
        }
        #endregion Members
    }
}
