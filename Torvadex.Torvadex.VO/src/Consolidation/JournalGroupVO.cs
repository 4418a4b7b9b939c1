/*
 * A journal group record with an integer Code, a name, a description and an ApplicationCode, all
 * part of the data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class JournalGroupVO
    {
        [DataMember()]
        public int Code { get; set; }
        [DataMember()]
        public string Name { get; set; }
        [DataMember()]
        public string Description { get; set; }
        [DataMember()]
        public int ApplicationCode { get; set; }

        public JournalGroupVO()
        {
        }
    }
}
