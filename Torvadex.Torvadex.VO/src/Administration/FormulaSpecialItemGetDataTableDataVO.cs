/*
 * Renders a GetDataTableData call held as a block whose first child is the data-table constant and
 * whose other children are column constants. DataTable and Columns read these positions on each
 * access. The text methods build "GetDataTableData(table, c1, ...)", and Clone rebuilds the same
 * child order under the new node.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Torvadex.Torvadex.VO.Administration
{
    public class FormulaSpecialItemGetDataTableDataVO : FormulaSpecialBlockVO
    {
        /// <summary>
        /// Null when the block is empty or when the first child is not a constant item.
        /// </summary>
        public FormulaSpecialItemConstantVO DataTable => this.Count == 0 ? null : this[0] as FormulaSpecialItemConstantVO;
        public List<FormulaSpecialItemConstantVO> Columns 
        { 
            get 
            {
                List<FormulaSpecialItemConstantVO> result = new List<FormulaSpecialItemConstantVO>();

                // Starts at 1 so that the data table is not counted as a column. A non-constant
                // child appears as a null entry.
                for (int i = 1; i < this.Count; i++)
                {
                    result.Add(this[i] as FormulaSpecialItemConstantVO);
                }

                return result;
            }
        }

        public FormulaSpecialItemGetDataTableDataVO(FormulaSpecialBlockVO parent) : base(parent)
        {
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemGetDataTableDataVO result = new FormulaSpecialItemGetDataTableDataVO(parent);
            // Dereferences DataTable, so a clone needs a constant as the first child.
            result.Add(this.DataTable.Clone(result));

            foreach (FormulaSpecialItemConstantVO column in this.Columns)
            {
                result.Add(column.Clone(result));
            }

            return result;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("GetDataTableData({0}", this.DataTable.GetFormulaText(cube));

            foreach (FormulaSpecialItemConstantVO column in this.Columns)
            {
                builder.Append(", " + column.GetFormulaText(cube));
            }

            builder.Append(")");

            return builder.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // Only the table uses its high-level text. The columns keep their formula text.
            builder.AppendFormat("GetDataTableData({0}", this.DataTable.GetTextHighLevel(cube));

            foreach (FormulaSpecialItemConstantVO column in this.Columns)
            {
                builder.Append(", " + column.GetFormulaText(cube));
            }

            builder.Append(")");

            return builder.ToString();
        }
    }
}
