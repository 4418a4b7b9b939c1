/*
 * Holds the code, name, value and caption of one page entry.
 */
using System;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTablePageDTO
    {
        private string _code;
        private string _name;
        private string _value;
        private string _caption;

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Every field starts as an empty string, so a default instance has no null members.
        /// </summary>
        public DataFormTablePageDTO()
        {
            _code = String.Empty;
            _name = String.Empty;
            _value = String.Empty;
            _caption = String.Empty;
        }

        /// <summary>
        /// The three-argument form leaves Caption empty instead of null. The code, name and value
        /// are stored as passed, so they may be null.
        /// </summary>
        public DataFormTablePageDTO(string code, string name, string value)
        {
            _code = code;
            _name = name;
            _value = value;
            _caption = String.Empty;
        }

        /// <summary>
        /// Every value is stored as passed, so a null caption stays null here, unlike in the other
        /// two constructors.
        /// </summary>
        public DataFormTablePageDTO(string code, string name, string value, string caption)
        {
            _code = code;
            _name = name;
            _value = value;
            _caption = caption;
        }
    }
}
