/*
 * A serializable code/description pair whose private [DataMember] fields carry the data;
 * CodeAndDescription builds a display label from them and treats a Code of "0" as no code to show.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    [DataContract]
    public class ETLMappingColumnDataVO
    {
        #region Fields

        [DataMember]
        private string code;
        [DataMember]
        private string description;

        #endregion

        #region Constructor

        public ETLMappingColumnDataVO()
        {

        }

        public ETLMappingColumnDataVO(string _code, string _description)
        {
            this.Code = _code;
            this.Description = _description;
        }

        #endregion

        #region Properties

        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public string CodeAndDescription
        {
            get
            {
                // Traced cases: Code "0" with Description "" gives ""; Code "0" with "Sales" gives
                // "Sales"; Code "Sales" with "Sales" gives "Sales", not "Sales - Sales"; Code "12"
                // with "Sales" gives "12 - Sales".
                if (Description == string.Empty && Code == "0")
                    return string.Empty;
                else if ((Description != string.Empty && Code == "0") || (Description == Code.ToString()))
                    return Description;
                else
                    return Convert.ToString(Code) + " - " + Description;
            }
        }

        #endregion       
    }
}
