/*
 * Configures an XBRL template for an application: its code, name, an integer CodScheme, and
 * attribute ids for account tags, entity and scenario descriptions, and account and entity units.
 * Only the properties marked DataMember are serialized. The string constants, including the
 * ISO4217 unit name, are not.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO
{
    [Serializable]
    [DataContract]
    public class XBRLTemplateVO
    {
        public const String unit = "ISO4217";
        public const String attributeCurrencyId = "currency";
        public const String attributeDataTypeId = "tipodado";

        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public int ApplicationCode { get; set; }

        [DataMember]
        public int CodScheme { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String AccountTagAttributeId { get; set; }

        [DataMember]
        public String EntityDescriptionAttributeId { get; set; }

        [DataMember]
        public String ScenarioDescriptionAttributeId { get; set; }

        [DataMember]
        public String AccountUnitAttributeId { get; set; }

        [DataMember]
        public String EntityUnitAttributeId { get; set; }

        public XBRLTemplateVO()
        {
        }
    }
}
