/*
 * Records one master dimension, given by application code and dimension code, together with the
 * slave dimensions it is shared with. The slave dimension codes are grouped in a dictionary keyed
 * by slave application code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;


namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe que representa uma dimensão master compartilhada com as dimensões das aplicações slave
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class DimensionSharedVO
    {
        [DataMember]
        public Nullable<Int32> ApplicationMasterCode { get; set; }

        [DataMember]
        public String DimensionMasterCode { get; set; }

        [DataMember]
        public Dictionary<Int32, List<String>> ApplicationDimensionSlaves { get; set; }

        /// <summary>
        /// The dictionary is created empty, so a new instance can be filled without a null check.
        /// </summary>
        public DimensionSharedVO()
        {
            this.ApplicationDimensionSlaves = new Dictionary<Int32, List<String>>();
        }
    }
}
