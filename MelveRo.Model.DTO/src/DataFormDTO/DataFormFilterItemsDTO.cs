/*
 * Holds the filter page items shown for one data-form filter, with a read-only flag and a nullable
 * HasFilter that stays null until a caller sets it.
 */
using Torvadex.Torvadex.VO.Forms;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormFilterItemsDTO
    {
        private bool _isReadOnly;
        private List<FormFilterPageItemVO> _items;

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        public List<FormFilterPageItemVO> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public bool? HasFilter { get; set; }

        /// <summary>
        /// Items starts as an empty list, so a new instance never exposes a null list unless a
        /// caller assigns one.
        /// </summary>
        public DataFormFilterItemsDTO()
        {
            _items = new List<FormFilterPageItemVO>();
        }
    }
}
