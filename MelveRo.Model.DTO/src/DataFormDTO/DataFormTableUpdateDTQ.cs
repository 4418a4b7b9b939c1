/*
 * Batches table rows and page values into one update query. The constructor creates both lists
 * empty, so callers can append without null checks, though the setters still let a caller replace
 * either list with null.
 */
using System.Collections.Generic;

using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableUpdateDTQ : QueryDTO
    {
        private List<DataFormTableRowDTO> _rows = null;
        private List<DataFormTablePageDTO> _pagesValues = null;


        public List<DataFormTableRowDTO> Rows { get => _rows; set => _rows = value; }
        public List<DataFormTablePageDTO> PagesValues { get => _pagesValues; set => _pagesValues = value; }

        public DataFormTableUpdateDTQ()
        {
            _rows = new List<DataFormTableRowDTO>();
            _pagesValues = new List<DataFormTablePageDTO>();
        }
    }
}
