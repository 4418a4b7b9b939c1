/*
 * Renders a GetApplicationData call held as a block whose first child is the application item and
 * whose other children are application dimension-member items. Application and Members read these
 * positions on each access. GetFormulaText, GetTextHighLevel and GetFormulaId all build
 * "GetApplicationData(app, m1, ...)", and they differ only in how the application and members are
 * rendered. Clone rebuilds the same child order under the new node.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Torvadex.Torvadex.VO.Administration
{
    public class FormulaSpecialItemGetApplicationDataVO : FormulaSpecialBlockVO
    {
        /// <summary>
        /// Null when the block is empty or when the first child is not an application item, because
        /// the as cast returns null.
        /// </summary>
        public FormulaSpecialItemApplicationVO Application => this.Count == 0 ? null : this[0] as FormulaSpecialItemApplicationVO;
        public List<FormulaSpecialItemApplicationDimensionMemberVO> Members
        {
            get
            {
                List<FormulaSpecialItemApplicationDimensionMemberVO> result = new List<FormulaSpecialItemApplicationDimensionMemberVO>();

                // Starts at 1 to skip the application. A child of another type shows up as a null
                // entry.
                for (int i = 1; i < this.Count; i++)
                {
                    result.Add(this[i] as FormulaSpecialItemApplicationDimensionMemberVO);
                }

                return result;
            }
        }

        public FormulaSpecialItemGetApplicationDataVO(FormulaSpecialBlockVO parent) : base(parent)
        {
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemGetApplicationDataVO result = new FormulaSpecialItemGetApplicationDataVO(parent);
            // Dereferences Application, so cloning needs the first child to be an application
            // item.
            result.Add(this.Application.Clone(result));

            foreach (FormulaSpecialItemApplicationDimensionMemberVO item in this.Members)
            {
                result.Add(item.Clone(result));
            }

            return result;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("GetApplicationData({0}", this.Application.GetFormulaText(cube));

            foreach (FormulaSpecialItemApplicationDimensionMemberVO dimensionMember in this.Members)
            {
                builder.Append(", " + dimensionMember.GetFormulaText(cube));
            }

            builder.Append(")");

            return builder.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // Only the application uses its high-level text here. The members still use their
            // formula text.
            builder.AppendFormat("GetApplicationData({0}", this.Application.GetTextHighLevel(cube));

            foreach (FormulaSpecialItemApplicationDimensionMemberVO dimensionMember in this.Members)
            {
                builder.Append(", " + dimensionMember.GetFormulaText(cube));
            }

            builder.Append(")");

            return builder.ToString();
        }

        public string GetFormulaId()
        {
            StringBuilder builder = new StringBuilder();
            // The identifier form writes the application code as "[&code]" and passes the same
            // code to each member's GetFormulaId.
            builder.AppendFormat("GetApplicationData([&{0}]", this.Application.Application.Code);

            foreach (FormulaSpecialItemApplicationDimensionMemberVO dimensionMember in this.Members)
            {
                builder.Append(", " + dimensionMember.GetFormulaId(this.Application.Application.Code));
            }

            builder.Append(")");

            return builder.ToString();
        }
    }
}
