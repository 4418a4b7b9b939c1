/*
 * Holds a map's code, name, description and entity attribute id, two byte arrays for map data and
 * image, and its list of symbols. The four constructors fill different subsets, and only the
 * parameterless and six-argument ones create the Symbols list.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Monitoring
{
    [Serializable]
    public class MapVO
    {
        #region Atributos

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string EntityAttributeId
        {
            get { return entityAttributeId; }
            set { entityAttributeId = value; }
        }      
        
        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array show
        /// through Map; MapImage behaves the same way.
        /// </summary>
        public byte[] Map
        {
            get { return map; }
            set { map = value; }
        }

        public byte[] MapImage
        {
            get { return mapImage; }
            set { mapImage = value; }
        }

        public List<MapSymbolVO> Symbols
        {
            get { return symbols; }
            set { symbols = value; }
        }

        #endregion

        #region Construtores
        public MapVO()
        {
            this.Symbols = new List<MapSymbolVO>();
        }

        public MapVO(int code, string name, string description, string entityAttributeId, byte[] map, byte[] mapImage)
        {
            this.Code = code;
            this.Name = name;
            this.Description = description;
            this.EntityAttributeId = entityAttributeId;
            this.Map = map;
            this.MapImage = mapImage;
            this.Symbols = new List<MapSymbolVO>();
        }

        /// <summary>
        /// Leaves Code at zero and Symbols, Map and Description null, so code that adds symbols to
        /// such an object has to create the list first.
        /// </summary>
        public MapVO(string name, byte[] mapImage)
        {
            Name = name;
            this.MapImage = mapImage;
        }

        /// <summary>
        /// Sets only the code and name; Symbols stays null here too.
        /// </summary>
        public MapVO(int code, string name)
        {
            this.Code = code;
            this.Name = name;
        }
        #endregion

        #region Variables

        private int code = new int();
        private string name;
        private string description;
        private string entityAttributeId;
        private byte[] map = null;
        private byte[] mapImage = null;
        private List<MapSymbolVO> symbols;

        #endregion
    }
}
