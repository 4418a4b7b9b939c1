/*
 * A serializable holder for a list of ETLMappingColumnDataVO code/description values.
 * ETLMappingVO.Data keeps a list of these.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    [DataContract]
    public class ETLMappingDataVO
    {
        #region Fields

        [DataMember]
        private List<ETLMappingColumnDataVO> columns;

        #endregion

        #region Constructor

        /// <summary>
        /// Starts with an empty list, so callers can add values without a null check.
        /// </summary>
        public ETLMappingDataVO()
        {
            Columns = new List<ETLMappingColumnDataVO>();
        }

        #endregion

        #region Properties

        public List<ETLMappingColumnDataVO> Columns
        {
            get { return this.columns; }
            set { this.columns = value; }
        }

        #endregion     
    }
}
