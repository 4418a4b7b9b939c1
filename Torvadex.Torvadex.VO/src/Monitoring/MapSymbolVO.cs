/*
 * Places one named symbol on a map: an int Code and CodeMap, a shape and layer name, decimal X and
 * Y coordinates and a separate string Id. Besides the empty form, the constructor sets all eight
 * values at once.
 */
using System;

namespace Torvadex.Torvadex.VO.Monitoring
{
    [Serializable]
    public class MapSymbolVO
    {
        public int Code
        {
            get { return code; }
            set { code = value; }
        }
        public int CodeMap
        {
            get { return codeMap; }
            set { codeMap = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string ShapeName
        {
            get { return shapeName; }
            set { shapeName = value; }
        }
        public decimal X
        {
            get { return x; }
            set { x = value; }
        }
        public decimal Y
        {
            get { return y; }
            set { y = value; }
        }
        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        public MapSymbolVO()
        { }
        /// <summary>
        /// Arguments follow the order code, codeMap, name, shapeName, x, y, layerName, id; the two
        /// ints, the two decimals and the four strings each share a type, so a swap within one
        /// group still compiles.
        /// </summary>
        public MapSymbolVO(int code, int codeMap, string name, string shapeName, decimal x, decimal y, string layerName, string id)
        {
            Code = code;
            CodeMap = codeMap;
            Name = name;
            ShapeName = shapeName;
            X = x;
            Y = y;
            LayerName = layerName;
            Id = id;
        }
        /// <summary>
        /// new int() and new decimal() are zero, the same as the default field values.
        /// </summary>
        private int code = new int();
        private int codeMap = new int();
        private string name;
        private string shapeName;
        private decimal x = new decimal();
        private decimal y = new decimal();
        private string layerName;
        private string id;
    }
}
