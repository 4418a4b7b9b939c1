/*
 * Records an XBRL schema by code, name and DscPath, serialized through its three data members. The
 * constants hold XML node and attribute names, such as the xbrli:periodType attribute; being
 * const, they are not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO
{
    [Serializable]
    [DataContract]
    public class XBRLSchemeVO
    {
        public const String nodeSchema = "schema";
        public const String nodeElement = "element";
        public const String attributeName = "name";
        public const String attributePeriodType = "xbrli:periodType";

        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String DscPath { get; set; }

        public XBRLSchemeVO()
        {
        }
    }
}
