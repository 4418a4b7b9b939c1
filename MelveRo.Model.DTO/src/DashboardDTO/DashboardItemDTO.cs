/*
 * Describes one dashboard item: an optional code, a type string, a height mode, width and height,
 * a position from top and left, and a string-to-string property bag. Every member is a plain
 * get/set pair over a private field.
 */
using System.Collections.Generic;
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardItemDTO
    {
        /// <summary>
        /// Nullable, so null means the item has no code set.
        /// </summary>
        private System.Nullable<long> _code;
        private string _type;
        private DashboardHeightType _heightType;
        private int _height;
        private int _width;
        private int _top;
        private int _left;
        /// <summary>
        /// Starts as an empty dictionary, so Properties can be read and added to without a null
        /// check. The setter accepts null and replaces it.
        /// </summary>
        private Dictionary<string, string> _properties = new Dictionary<string, string>();

        public System.Nullable<long> Code
        {
            get { return _code; }
            set { _code = value; }
        }


        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }


        public DashboardHeightType HeightType
        {
            get { return _heightType; }
            set { _heightType = value; }
        }


        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }


        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }


        public int Top
        {
            get { return _top; }
            set { _top = value; }
        }


        public int Left
        {
            get { return _left; }
            set { _left = value; }
        }


        public Dictionary<string, string> Properties
        {
            get
            {
                return _properties;
            }

            set
            {
                _properties = value;
            }
        }
    }
}
