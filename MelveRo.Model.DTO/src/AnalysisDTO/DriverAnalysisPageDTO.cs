/*
 * Describes one entry by dimension id, name, and multi-select and read-only flags. It also holds a
 * list of DriverAnalysisPageItemDTO entries, which can nest further through each item's own Items
 * list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisPageDTO
    {

        #region VARIABLES

        private String _dimensionID;
        private String _name;
        private Boolean _isMultiSelect;
        private Boolean _isReadOnly;
        /// <summary>
        /// Starts as an empty list, so Items is non-null after construction and callers can Add
        /// without creating it. Assigning null through the setter removes that guarantee.
        /// </summary>
        private List<DriverAnalysisPageItemDTO> _items = new List<DriverAnalysisPageItemDTO>();

        #endregion

        #region CONSTRUCTORS

        public DriverAnalysisPageDTO() { }

        #endregion

        #region PROPERTIES

        public String DimensionID
        {
            set { _dimensionID = value; }
            get { return _dimensionID; }
        }

        public String Name
        {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// IsMultiSelect and IsReadOnly both default to false.
        /// </summary>
        public Boolean IsMultiSelect
        {
            set { _isMultiSelect = value; }
            get { return _isMultiSelect; }
        }

        public Boolean IsReadOnly
        {
            set { _isReadOnly = value; }
            get { return _isReadOnly; }
        }

        public List<DriverAnalysisPageItemDTO> Items
        {
            set { _items = value; }
            get { return _items; }
        }

        #endregion

    }

}
