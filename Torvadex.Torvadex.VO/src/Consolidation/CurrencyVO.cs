/*
 * A currency as a code and a display name, both serialized; the two-argument constructor takes the
 * code first, then the name.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class CurrencyVO
    {
        [DataMember()]
        public string Code { get; set; }
        [DataMember()]
        public string Name { get; set; }

        public CurrencyVO()
        {
        }

        public CurrencyVO(string code, string name)
        {
            this.Code = code;
            this.Name = name;
        }
    }
}
