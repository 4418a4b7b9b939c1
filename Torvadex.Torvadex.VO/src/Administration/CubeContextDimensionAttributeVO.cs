/*
 * Holds one attribute selection within a cube context dimension: an attribute id and its values,
 * which Value also exposes as a single string joined with ||.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract()]
    public class CubeContextDimensionAttributeVO
    {
        [DataMember()]
        public int Code { get; set; }
        [DataMember()]
        public string AttributeId { get; set; }
        [DataMember()]
        public List<string> Values { get; set; }
        /// <summary>
        /// The getter writes every value followed by ||, so [a,b] becomes "a||b||". The setter
        /// splits on || and drops empty pieces, which turns that same string back into [a,b]. The
        /// getter needs Values to be assigned first, since nothing in this class initializes it.
        /// </summary>
        public string Value
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                foreach (string value in this.Values)
                {
                    builder.AppendFormat("{0}||", value);
                }

                return builder.ToString();
            }
            set
            {
                this.Values = new List<string>();

                foreach (string valueItem in Regex.Split(value, "\\|\\|"))
                {
                    if (!string.IsNullOrEmpty(valueItem))
                    {
                        this.Values.Add(valueItem);
                    }
                }
            }
        }
    }
}
