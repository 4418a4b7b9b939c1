/*
 * Holds a list of columns and a list of property names. The constructor starts both empty, so
 * callers can add items at once.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    public class DataTableLinkViewVO
    {
        public List<DataTableColumnVO> Columns { get; set; }
        public List<string> Properties{ get; set; }
        public DataTableLinkViewVO()
        {
            this.Columns = new List<DataTableColumnVO>();
            this.Properties = new List<string>();
        }
    }
}
