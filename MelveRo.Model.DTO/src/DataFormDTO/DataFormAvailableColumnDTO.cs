/*
 * Describes one column a data form can offer, with labels, content and link details. ColumnFilter
 * and PageFilter are nullable, so null means neither flag was set.
 */
namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormAvailableColumnDTO
    {
        public string Key { get; set; }

        public string LabelShort { get; set; }

        public string LabelLong { get; set; }

        public string ColumnName { get; set; }

        public string Content { get; set; }

        public bool IsContenAsPageReadOnly { get; set; }
   
        public bool? ColumnFilter { get; set; }

        public bool? PageFilter { get; set; }

        public DataTableLinkVO Link { get; set; }
        
        public bool IsRequiredInDimensionMode { get; set; }
    }
}
