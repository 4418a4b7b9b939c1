/*
 * Pairs a data form code with the list of page values for it.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableLinkPageDTO
    {
        private string _dataFormCode;
        private List<DataFormTablePageDTO> _pagesValues;

        public string DataFormCode
        {
            get { return _dataFormCode; }
            set { _dataFormCode = value; }
        }

        public List<DataFormTablePageDTO> PagesValues
        {
            get { return _pagesValues; }
            set { _pagesValues = value; }
        }

        /// <summary>
        /// PagesValues starts as an empty list, while DataFormCode stays null until it is set.
        /// </summary>
        public DataFormTableLinkPageDTO()
        {
            _pagesValues = new List<DataFormTablePageDTO>();
        }
    }
}
