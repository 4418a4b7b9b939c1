/*
 * Holds one what-if item: IDs for itself, its member and a parent, a title, a decimal value,
 * operator and type strings, a slider flag and integer X and Y positions.
 */
namespace Torvadex.Torvadex.VO.Monitoring
{
    public class WhatifItemVO
    {
        public WhatifItemVO()
        { }

        public string MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        public string ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }

        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public bool Slider
        {
            get { return _slider; }
            set { _slider = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        #region  Variaveis
        /// <summary>
        /// The ID and title strings start empty, so they can be compared or concatenated without a
        /// null check; Operator and Type start null.
        /// </summary>
        private string _memberId = string.Empty;
        private string _id = string.Empty;
        private string _parentId = string.Empty;
        private string _title = string.Empty;
        private decimal _value;
        private string _operator;
        private string _type;
        /// <summary>
        /// Explicit false matches the default; X, Y and Value likewise start at zero.
        /// </summary>
        private bool _slider = false;
        private int _x;
        private int _y;
        #endregion
    }
}
