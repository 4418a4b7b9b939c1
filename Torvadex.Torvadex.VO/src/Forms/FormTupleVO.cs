/*
 * A form tuple holds a name and a list of filters, both serialized as data members, and Clone
 * copies the name and adds each filter's Clone to a new list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable, DataContract]
    public class FormTupleVO
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<FormFilterVO> Filters { get; set; }

        public FormTupleVO()
        {
            // Starting with an empty list lets Clone add straight into result.Filters.
            Filters = new List<FormFilterVO>();
        }

        public FormTupleVO Clone()
        {
            var result = new FormTupleVO();
            result.Name = Name;
            foreach (var item in Filters)
            {
                result.Filters.Add(item.Clone());
            }
            return result;
        }
    }
}
