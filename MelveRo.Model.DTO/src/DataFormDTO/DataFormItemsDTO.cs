/*
 * Groups column and page filter items with the page values, as three separate lists.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormItemsDTO
    {
        private List<DataFormFilterItemsDTO> _columns;
        private List<DataFormFilterItemsDTO> _pages;
        private List<DataFormTablePageDTO> _pagesValues;

        public List<DataFormFilterItemsDTO> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public List<DataFormFilterItemsDTO> Pages
        {
            get { return _pages; }
            set { _pages = value; }
        }

        public List<DataFormTablePageDTO> PagesValues
        {
            get { return _pagesValues; }
            set { _pagesValues = value; }
        }

        /// <summary>
        /// All three lists start empty, so none of them is null on a new instance unless a caller
        /// assigns null.
        /// </summary>
        public DataFormItemsDTO()
        {
            _columns = new List<DataFormFilterItemsDTO>();
            _pages = new List<DataFormFilterItemsDTO>();
            _pagesValues = new List<DataFormTablePageDTO>();
        }
    }
}
