/*
 * Names one coordinate of a cell as a member ID within a dimension ID, with a flag that the
 * two-argument constructor always sets to true.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable,  DataContract]
    public class CellIDVO
    {
        [DataMember]
        private string id;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        private string dimensionID;

        public string DimensionID
        {
            get { return dimensionID; }
            set { dimensionID = value; }
        }
        [DataMember]
        public  bool IsDataMember { get; set;}

        /// <summary>
        /// Takes the dimension first and the member ID second; both are strings, so the compiler
        /// cannot catch swapped arguments.
        /// </summary>
        public CellIDVO(string dimensionID, string id)
        {
            this.DimensionID = dimensionID;
            this.ID = id;
            this.IsDataMember = true;
        }
        public CellIDVO(string dimensionID, string id, bool isDataMember)
        {
            this.DimensionID = dimensionID;
            this.ID = id;
            this.IsDataMember = isDataMember;
        }
    }
}
