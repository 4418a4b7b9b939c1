/*
 * Pairs a context code with its string values for data-contract transfer; Values starts as an
 * empty list, so callers can add to it at once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    [System.Serializable]
    [DataContract]
    public class RoleTupleContextVO
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public List<string> Values { get; set; }

        public RoleTupleContextVO()
        {
            Values = new List<string>();
        }
    }
}
