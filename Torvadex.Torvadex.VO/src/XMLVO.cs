/*
 * Stores one XML document record for an application: an optional code, an XML type code, a name,
 * the XML text, creation and invalidation times, valid and synchronized flags, and the creating
 * user. All state lives in private fields marked DataMember, which the data-contract serializer
 * reads directly, and is reached through get and set methods. Static methods expose integer type
 * codes for the kinds of XML, plus a separate pair for XSTL. GetHash combines the code and
 * creation time into a text key.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO
{
    [Serializable]
    [DataContract]
    public class XMLVO
    {
        /// <summary>
        /// The code is nullable, so a record can exist without one; GetHash then returns a string
        /// that starts with the hyphen.
        /// </summary>
        [DataMember]
        private int? code;

        [DataMember]
        private int codeApplication;

        [DataMember]
        private int codeXMLType;

        [DataMember]
        private string xmlName;

        [DataMember]
        private DateTime createdDate;

        [DataMember]
        private string xml;

        /// <summary>
        /// Null means no invalidation time was set. createdDate, a plain DateTime, has no such
        /// marker and reads DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        private DateTime? invalidatedDate;

        [DataMember]
        private Boolean valid;

        [DataMember]
        private Boolean synchronized;

        [DataMember]
        private string createdcodUser;

        /// <summary>
        /// Integer codes for the XML kinds. They are private and reached only through the static
        /// accessors below.
        /// </summary>
        private const int codeXMLCubeType = 1;
        private const int codeXMLCubeTemplateType = 2;
        private const int codeXMLDimensionType = 3;
        private const int codeXMLDimensionTemplateType = 4;
        private const int codeXMLFormType = 5;
        private const int codeXMLFormTemplateType = 6;
        private const int codeXMLReportType = 7;
        private const int codeXMLReportTemplateType = 8;
        private const int codeXMLDriverAnalysis = 12;
        private const int codeXMLDataForm = 13;
        private const int codeXMLMultiForm = 14;
        private const int codeXMLMultiFormExcel = 15;

        /// <summary>
        /// This is a separate numbering: codeXSTLCube and codeXMLCubeType are both 1, so an XSTL
        /// code must not be compared with an XML type code.
        /// </summary>
        private const int codeXSTLCube = 1;
        private const int codeXSTLDimension = 2;

        public static int getCodeXMLCubeType()
        {
            return XMLVO.codeXMLCubeType;
        }

        public static int getCodeXMLCubeTemplateType()
        {
            return XMLVO.codeXMLCubeTemplateType;
        }

        public static int getCodeXMLDimensionType()
        {
            return XMLVO.codeXMLDimensionType;
        }

        /// <summary>
        /// Returns the dimension template type code, 4, despite the spelling of its name.
        /// </summary>
        public static int getCodeXMLDimenstionTemplateType()
        {
            return XMLVO.codeXMLDimensionTemplateType;
        }

        public static int getCodeXMLFormType()
        {
            return XMLVO.codeXMLFormType;
        }

        public static int getCodeXMLFormTemplateType()
        {
            return XMLVO.codeXMLFormTemplateType;
        }

        public static int getCodeXMLReportType()
        {
            return XMLVO.codeXMLReportType;
        }

        public static int getCodeXMLReportTemplateType()
        {
            return XMLVO.codeXMLReportTemplateType;
        }

        public static int getCodeXSTLCube()
        {
            return codeXSTLCube;
        }

        public static int getCodeXSTLDimension()
        {
            return codeXSTLDimension;
        }

        public static int GetCodeXMLDriverAnalysis()
        {
            return codeXMLDriverAnalysis;
        }

        public static int GetCodeXMLDataForm()
        {
            return codeXMLDataForm;
        }

        public static int GetCodeXMLMultiForm()
        {
            return codeXMLMultiForm;
        }

        public static int GetCodeXMLMultiFormExcel()
        {
            return codeXMLMultiFormExcel;
        }

        //Class constructor. Defines only some object attributes
        public XMLVO(int? code, string xml, DateTime createdDate, DateTime? invalidatedDate, string createdcodUser, Boolean valid, Boolean synchronized)
        {
            // Leaves codeApplication and codeXMLType at 0 and xmlName null. The parameter order
            // differs from the ten-argument constructor: xml is second here and sixth there, and
            // createdcodUser is fifth here and last there. Because several parameters are strings,
            // a misplaced argument still compiles.
            setCode(code);
            setCreatedDate(createdDate);
            setXML(xml);
            setInvalidatedDate(invalidatedDate);
            setValid(valid);
            setSynchronized(synchronized);
            setCreatedCodUser(createdcodUser);
        }

        //Class constructor. Defines all object attributes
        public XMLVO(int? code, int codeApplication, int codeXMLType, string xmlName, DateTime createdDate, string xml, DateTime? invalidatedDate, Boolean valid, Boolean synchronized, string createdcodUser)
        {
            setCode(code);
            setCodeApplication(codeApplication);
            setCodeXMLType(codeXMLType);
            setXmlName(xmlName);
            setCreatedDate(createdDate);
            setXML(xml);
            setInvalidatedDate(invalidatedDate);
            setValid(valid);
            setSynchronized(synchronized);
            setCreatedCodUser(createdcodUser);
        }

        //Empty class constructor
        public XMLVO()
        {
        }

        //Class constructor
        /// <param name="xml">Class XML</param>
        public XMLVO(string xml)
        {
            // Sets only the XML text. The code stays null, both integers 0, createdDate
            // DateTime.MinValue and both flags false.
            this.xml = xml;
        }
        #region getters

        public int? getCode()
        {
            return this.code;
        }

        public int getCodeApplication()
        {
            return this.codeApplication;
        }

        public int getCodeXMLType()
        {
            return this.codeXMLType;
        }

        public string getXmlName()
        {
            return this.xmlName;
        }

        public DateTime getCreatedDate()
        {
            return this.createdDate;
        }

        public string getXML()
        {
            return this.xml;
        }

        public DateTime? getInvalidatedDate()
        {
            return this.invalidatedDate;
        }

        public Boolean getValid()
        {
            return this.valid;
        }

        public Boolean getSynchronized()
        {
            return this.synchronized;
        }

        public string getCreatedCodUser()
        {
            return this.createdcodUser;
        }

        /// <summary>
        /// Builds "code-timestamp" with the creation time down to the millisecond. Two records
        /// share a hash only when both code and creation time match to the millisecond. In a custom
        /// format string ':' is the current culture's time separator, so the text can differ
        /// between cultures.
        /// </summary>
        public string GetHash()
        {
            return string.Format("{0}-{1}", code, createdDate.ToString("yyyy-MM-dd HH:mm:ss:fff"));
        }

        #endregion
        #region setters

        public void setCode(int? code)
        {
            this.code = code;
        }

        public void setCodeApplication(int codeApplication)
        {
            this.codeApplication = codeApplication;
        }

        public void setCodeXMLType(int codeXMLType)
        {
            this.codeXMLType = codeXMLType;
        }

        public void setXmlName(string xmlName)
        {
            this.xmlName = xmlName;
        }

        public void setCreatedDate(DateTime createdDate)
        {
            this.createdDate = createdDate;
        }

        public void setXML(string xml)
        {
            this.xml = xml;
        }

        public void setInvalidatedDate(DateTime? invalidatedDate)
        {
            this.invalidatedDate = invalidatedDate;
        }

        public void setValid(Boolean valid)
        {
            this.valid = valid;
        }

        public void setSynchronized(Boolean synchronized)
        {
            this.synchronized = synchronized;
        }

        public void setCreatedCodUser(string createdCodUser)
        {
            this.createdcodUser = createdCodUser;
        }
        #endregion
    }
}
