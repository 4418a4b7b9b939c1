/*
 * A tree node holding a text, a value and a list of child nodes of this same type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisPageItemDTO
    {

        #region VARIABLES

        private String _text;
        private String _value;
        /// <summary>
        /// Starts empty, so a new node is a leaf until children are added to it.
        /// </summary>
        private List<DriverAnalysisPageItemDTO> _items = new List<DriverAnalysisPageItemDTO>();

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// This is the only constructor, so every node must be built with a text and a value,
        /// though both may be null.
        /// </summary>
        public DriverAnalysisPageItemDTO(String text, String value)
        {
            _text = text;
            _value = value;
        }

        #endregion

        #region PROPERTIES

        public String Text
        {
            set { _text = value; }
            get { return _text; }
        }

        public String Value
        {
            set { _value = value; }
            get { return _value; }
        }

        public List<DriverAnalysisPageItemDTO> Items
        {
            set { _items = value; }
            get { return _items; }
        }

        #endregion

    }

}
