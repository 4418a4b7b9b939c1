/*
 * Renders a Property call that reads a named attribute of a dimension member, optionally within a
 * context sub-block. Only Context is registered among this block's items, through its setter;
 * Dimension is held in its field alone. Clone and both text methods dereference Dimension, so it
 * must be set before either is used.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Text;

    [Serializable]
    public class FormulaSpecialItemPropertyVO : FormulaSpecialBlockVO
    {
        private FormulaSpecialItemMemberVO _dimension;
        public FormulaSpecialItemMemberVO Dimension
        {
            get { return _dimension; }
            set 
            {
                // 2014-02-06 : A razão para não ter um método "remove" nem uma lista interna de atributos aqui é o sistema não permitir recuperar análises feitas (os dados da análise não são salvos no VO da fórmula) por causa dessa diferença de código que o método "remove" teria que ter no GetCode.
                _dimension = value; 
            }
        }

        /// <summary>
        /// Inserted verbatim between square brackets after the dimension text.
        /// </summary>
        public string Attribute { get; set; }

        private FormulaSpecialBlockVO _context;
        public FormulaSpecialBlockVO Context
        {
            get { return _context; }
            set
            {
                // Takes the previous context out of the items, so a replaced context does not stay
                // among them.
                if (_context != null)
                {
                    this.Remove(_context);
                }

                _context = value;

                this.Add(value);
            }
        }

        public FormulaSpecialItemPropertyVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Context is optional and cloned only when present. Attribute is a string and is assigned
        /// as is.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemPropertyVO clone = new FormulaSpecialItemPropertyVO(parent);

            clone.Dimension = (FormulaSpecialItemMemberVO)this.Dimension.Clone(parent);

            clone.Attribute = this.Attribute;

            if (this.Context != null)
            {
                clone.Context = (FormulaSpecialBlockVO)this.Context.Clone(parent);
            }

            return clone;
        }

        /// <summary>
        /// Example: dimension text "[Product].[A]" and attribute "Color" give
        /// "Property([Product].[A].[Color])". With context text "x" the result is
        /// "Property([Product].[A].[Color],(x))".
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            if (this.Context != null)
            {
                sb.AppendFormat("Property({0}.[{1}],({2}))", this.Dimension.GetFormulaText(cube), this.Attribute, this.Context.GetFormulaText(cube));
            }
            else
            {
                sb.AppendFormat("Property({0}.[{1}])", this.Dimension.GetFormulaText(cube), this.Attribute);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as GetFormulaText, using GetTextHighLevel for the dimension and the context.
        /// </summary>
        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            if (this.Context != null)
            {
                sb.AppendFormat("Property({0}.[{1}],({2}))", this.Dimension.GetTextHighLevel(cube), this.Attribute, this.Context.GetTextHighLevel(cube));
            }
            else
            {
                sb.AppendFormat("Property({0}.[{1}])", this.Dimension.GetTextHighLevel(cube), this.Attribute);
            }

            return sb.ToString();
        }
    }
}
