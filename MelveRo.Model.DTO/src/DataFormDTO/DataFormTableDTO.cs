/*
 * Holds a list of table rows, which the constructor starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableDTO
    {
        private List<DataFormTableRowDTO> _rows;

        public List<DataFormTableRowDTO> Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        public DataFormTableDTO()
        {
            _rows = new List<DataFormTableRowDTO>();
        }
    }
}
