/*
 * A form parameter identified by an integer Code and carrying a Name, both serialized as data
 * members; Clone returns a new instance with the same two values.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class FormParameterVO
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public String Name { get; set; }

        public FormParameterVO Clone()
        {
            return new FormParameterVO { Code = Code, Name = Name };
        }
    }
}
