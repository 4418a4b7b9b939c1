/*
 * Holds a set of columns and property names for a link view, with a copy that clones each column
 * and copies the property strings into a new list.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public class DataTableLinkViewVO
    {
        public List<DataTableColumnVO> Columns { get; set; }
        public List<string> Properties { get; set; }

        public DataTableLinkViewVO()
        {
            Columns = new List<DataTableColumnVO>();
            Properties = new List<string>();
        }

        /// <summary>
        /// Columns go through the non-import Clone, so each copied column has Code 0 and no
        /// ColumnName.
        /// </summary>
        public DataTableLinkViewVO Clone()
        {
            var view = new DataTableLinkViewVO();
            foreach (var column in Columns)
            {
                view.Columns.Add(column.Clone());
            }
            view.Properties.AddRange(Properties);
            return view;
        }
    }
}
