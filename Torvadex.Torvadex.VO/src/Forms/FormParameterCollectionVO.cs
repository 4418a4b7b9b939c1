/*
 * A list of form parameters that gives each new parameter the lowest unused positive code and
 * finds parameters by code; Clone returns a new collection holding each item's Clone.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [CollectionDataContract]
    public class FormParameterCollectionVO : List<FormParameterVO>
    {
        public FormParameterVO Create(String name)
        {
            FormParameterVO parameterNew = new FormParameterVO();

            // Probes codes upward from 1 until GetParameter finds no match, so gaps are reused:
            // with codes 1, 2 and 4 present, the new code is 3.
            int code = 1;
            while (GetParameter(code) != null)
            {
                code++;
            }
            parameterNew.Code = code;
            parameterNew.Name = name;
            Add(parameterNew);
            return parameterNew;
        }

        public FormParameterVO GetParameter(int code)
        {
            // List.Find returns the first parameter with that code, or null when none has it.
            return Find(p => p.Code == code);
        }

        public FormParameterCollectionVO Clone()
        {
            var copy = new FormParameterCollectionVO();

            foreach (var item in this)
            {
                copy.Add(item.Clone());
            }

            return copy;
        }
    }
}
