using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Formula = System.String;
using DataType = System.String;
using IdName = System.String;
using Torvadex.Torvadex.VO.Administration;
using System.Data;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe de transporte para Attribute com informaÃ§Ãµes de Id, Nome,
    /// DescriÃ§Ã£o, PossÃ­veis Valores e Atributo Construido. 
    /// CÃ³digo de exportaÃ§Ã£o para cubo da ferramenta.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class AttributeVO
    {
        #region Variáveis estáticas
        /// <summary>
        /// Atribuindo nomes para a formula e os atributos referentes ao  tipo
        /// </summary>
        private const Formula defaultFormula = "formula";
        /// <summary>
        /// These constants are attribute ids, not values; the getters below expose them so other
        /// code can recognise the reserved attributes by id.
        /// </summary>
        private const DataType defaultDataType = "tipodado";
        private const DataType defaultAccountType = "tipoconta";
        private const IdName defaultAggregationFunction = "aggregationFunction";
        private const IdName defaultAggregationType = "tipoagregacao";
        private const IdName defaultDescriptionType = "descricao";
        private const IdName defaultDivisorAccount = "divisorAccount";
        private const IdName defaultDividendAccount = "dividendAccount";
        private const IdName defaultLinkedList = "linkedList";
        private const IdName defaultScenarioType = "tipocenario";
        private const IdName defaultScenarioStartingDate = "date_start";
        private const IdName defaultScenarioEndDate = "date_end";
        private const IdName defaultMemberActivationDate = "date_activation";
        private const IdName defaultMemberInactivationDate = "date_inactivation";
        private const IdName defaultMemberIsInactive = "flag_inactive";
        private const IdName defaultAttributeLevel = "level";
        #endregion

        #region Atributos

        /// <summary>
        /// Observação: Os atributos abaixo foram marcados como "private" com a
        ///finalidade de que os mesmos NÃO podem ser acessados e modificados por
        ///comandos que acessam diretamente os atributos. Alterações somente por
        ///meio dos métodos get e set.
        /// </summary>
        [DataMember]
        private bool visible;
        [DataMember]
        private IdName name;
        [DataMember]
        private IdName id;
        [DataMember]
        private attributeTypes type;
        [DataMember]
        private int textLength;
        [DataMember]
        private int integerDigits;
        [DataMember]
        private int decimalDigits;
        [DataMember]
        private string description;
        [DataMember]
        private System.Collections.ArrayList possibleValues;
        [DataMember]
        private bool built;
        [DataMember]
        private bool delete;
        [DataMember]
        private bool readOnly;
        [DataMember]
        private String _guid;
        [DataMember]
        private bool _createInOLAP = true;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool CreateInOLAP
        {
            get { return _createInOLAP; }
            set { _createInOLAP = value; }
        }

        #endregion
        public AttributeVO()
        {
            // Starts with an empty list so GetAttributeValueByUniqueId can enumerate possible
            // values without a null check.
            setPossibleValues(new System.Collections.ArrayList());
            visible = true;
        }

        /// <summary>
        /// Sign that defines that this attribute is used for aggregating descendants values, when the attribute is set as item (level dimension).
        /// </summary>
        public static string AttributeAggregationPlus => _attributeAggregationPlus;

        /// <summary>
        /// Signal that defines that this attribute is used for subtracting descendants values, when the attribute is set as item (level dimension).
        /// </summary>
        public static string AttributeAggregationMinus => _attributeAggregationMinus;

        /// <summary>
        /// Signal that defines that this attribute is used for no-aggregation, when the attribute is set as item (level dimension).
        /// </summary>
        public static string AttributeAggregationNoAggregate => _attributeAggregationNoAggregate;

        /// <summary>
        /// Sign that defines that this attribute is used for aggregating descendants values, when the attribute is set as item (level dimension).
        /// </summary>
        private const string _attributeAggregationPlus = "+";

        /// <summary>
        /// Signal that defines that this attribute is used for subtracting descendants values, when the attribute is set as item (level dimension).
        /// </summary>
        private const string _attributeAggregationMinus = "-";

        /// <summary>
        /// Signal that defines that this attribute is used for no-aggregation, when the attribute is set as item (level dimension).
        /// </summary>
        private const string _attributeAggregationNoAggregate = "~";

        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Name of the companion column for a date attribute, e.g. id "start" gives
        /// "start_dateValue"; its type is ColumnDateValueType.
        /// </summary>
        public string ColumnDateValueName => getId() + "_dateValue";

        public string ColumnDateValueType => "numeric(28,14)";

        /// <summary>
        /// Ids starting with two underscores mark system attributes; this throws if Id is null.
        /// </summary>
        public bool IsSystem => this.Id.StartsWith("__");

        public bool IsText => this.getAttributeType() == attributeTypes.TEXT ||
                this.getAttributeType() == attributeTypes.DESCRIPTION ||
                this.getAttributeType() == attributeTypes.SCENARIO_LOG;


        /// <summary>
        /// SELECTION counts as numeric because it is stored as an int column (see
        /// ConvertAttributeTypeToSqlDbType).
        /// </summary>
        public bool IsDecimal => this.getAttributeType() == attributeTypes.INTEGER ||
            this.getAttributeType() == attributeTypes.DECIMAL ||
            this.getAttributeType() == attributeTypes.SELECTION;

        public bool IsDate => this.getAttributeType() == attributeTypes.DATE;

        public string GUID
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        /// <summary>
        /// Builds the MDX-style unique name "[dimension].[attribute].[value]", e.g.
        /// "[Region].[Country].[Brazil]"; the value is inserted as is.
        /// </summary>
        public string GenerateUniqueId(DimensionVO dimension, string value)
        {
            StringBuilder uniqueId = new StringBuilder();
            uniqueId.Append("[" + dimension.getName() + "].[" + this.getName() + "].[" + value + "]");
            return uniqueId.ToString();
        }

        public string GetAttributeValueByUniqueId(string attributeValueUniqueId)
        {
            // The dimension part allows only word characters and spaces, while attribute and value
            // parts also allow the listed punctuation; any other character makes the match fail.
            Match parameterDimensionAttributeValueMatch = Regex.Match(attributeValueUniqueId, "(?<parameterDimensionAttributeValue>(?<dimensionItem>\\[(\\w|\\s)+\\])\\.\\[(?<groupDimensionAttribute>(\\w|\\s|\\||\\.|/|%|-|–|\\(|\\)|\\$|\\+|\\,|\\&|\\~|\\:|@|\\?)+)\\]\\.\\[(?<groupDimensionAttributeValue>(\\w|\\s|\\||\\.|/|%|-|–|\\(|\\)|\\$|\\+|\\,|\\&|\\~|\\:|@|\\?)+)\\])");
            if (parameterDimensionAttributeValueMatch.Success)
            {
                string groupDimensionAttributeValue = parameterDimensionAttributeValueMatch.Groups["groupDimensionAttributeValue"].Value;
                if (!string.IsNullOrEmpty(groupDimensionAttributeValue))
                {
                    // A non-selection attribute returns any parsed value, but a selection returns
                    // it only when it is one of its possible values, otherwise empty.
                    if (this.getAttributeType() != attributeTypes.SELECTION)
                        return groupDimensionAttributeValue;
                    else
                    {
                        foreach (string possibleValue in getPossibleValues())
                        {
                            if (possibleValue == groupDimensionAttributeValue)
                                return possibleValue;
                        }
                    }

                }
            }
            // Empty, never null, when the id does not parse or the value is not allowed.
            return string.Empty;
        }

        #region Métodos para atributos

        public void setId(IdName id)
        {
            this.id = id;
        }
        public void setName(IdName name)
        {
            this.name = name;
        }
        public void setDescription(string description)
        {
            this.description = description;
        }

        public void setBuilt(bool built)
        {
            this.built = built;
        }
        public void setPossibleValues(System.Collections.ArrayList possibleValues)
        {
            this.possibleValues = possibleValues;
        }
        public void setDelete(bool delete)
        {
            this.delete = delete;
        }
        public void setReadOnly(bool readOnly)
        {
            this.readOnly = readOnly;
        }

        public void setAttributeType(attributeTypes type)
        {
            this.type = type;
        }

        public void setTextLength(int length)
        {
            textLength = length;
        }

        public void setIntegerDigits(int digits)
        {
            integerDigits = digits;
        }

        public void setDecimalDigits(int digits)
        {
            decimalDigits = digits;
        }

        public IdName getId()
        {
            return id;
        }

        public IdName getName()
        {
            return name;
        }

        public string getDescription()
        {
            return description;
        }

        public bool getBuilt()
        {
            return built;
        }

        public System.Collections.ArrayList getPossibleValues()
        {
            return possibleValues;
        }

        public bool getDelete()
        {
            return delete;
        }
        public bool getReadOnly()
        {
            return readOnly;
        }

        public attributeTypes getAttributeType()
        {
            return type;
        }

        public static string getDefaultFormula()
        {
            return defaultFormula;
        }

        public static string getDefaultDataType()
        {
            return defaultDataType;
        }

        public static string getDefaultAccountType()
        {
            return defaultAccountType;
        }

        public static string getDefaultAggregationFunction()
        {
            return defaultAggregationFunction;
        }

        public static string getDefaultAggregationType()
        {
            return defaultAggregationType;
        }

        public static string getDefaultDescriptionType()
        {
            return defaultDescriptionType;
        }

        public static string getDefaultDividendAccount()
        {
            return defaultDividendAccount;
        }

        public static string getDefaultDivisorAccount()
        {
            return defaultDivisorAccount;
        }

        public static string getDefaultLinkedList()
        {
            return defaultLinkedList;
        }

        public static string GetdefaultAttributeLevel()
        {
            return defaultAttributeLevel;
        }

        public int getTextLength()
        {
            return textLength;
        }

        public int getIntegerDigits()
        {
            return integerDigits;
        }

        public int getDecimalDigits()
        {
            return decimalDigits;
        }

        #endregion

        /// <summary>
        /// Default attribute id for scenario type (it can be used when executing level steps in "Advanced" mode.
        /// </summary>
        public static string DefaultScenarioType => defaultScenarioType;

        /// <summary>
        /// Default attribute id for scenario starting date (it can be used when executing level steps in "Advanced" mode.
        /// </summary>
        public static string DefaultScenarioStartingDate => defaultScenarioStartingDate;

        /// <summary>
        /// Default attribute id for scenario end date (it can be used when executing level steps in "Advanced" mode.
        /// </summary>
        public static string DefaultScenarioEndDate => defaultScenarioEndDate;

        /// <summary>
        /// Default attribute id for member activation date (it can be used when executing level steps in "Advanced" mode.
        /// </summary>
        public static string DefaultMemberActivationDate => defaultMemberActivationDate;

        /// <summary>
        /// Default attribute id for member inactivation date (it can be used when executing level steps in "Advanced" mode.
        /// </summary>
        public static string DefaultMemberInactivationDate => defaultMemberInactivationDate;

        /// <summary>
        /// Default attribute id for member inactiveness (it can be used when executing level steps in "Advanced" mode.
        /// </summary>
        public static string DefaultMemberIsInactive => defaultMemberIsInactive;

        /// <summary>
        /// Unlisted types fall back to NVarChar. Keep this in step with
        /// ConvertAttributeTypeToString when adding a type.
        /// </summary>
        public SqlDbType ConvertAttributeTypeToSqlDbType()
        {
            SqlDbType dbType = SqlDbType.NVarChar;

            switch (this.type)
            {
                case attributeTypes.SELECTION:
                case attributeTypes.INTEGER:
                    return SqlDbType.Int;

                case attributeTypes.DECIMAL:
                    return SqlDbType.Decimal;

                case attributeTypes.TEXT:
                case attributeTypes.IMAGEURL:
                    return SqlDbType.NVarChar;

                // DESCRIPTION maps to Text here but to nvarchar(max) in
                // ConvertAttributeTypeToString.
                case attributeTypes.DESCRIPTION:
                    return SqlDbType.Text;

                case attributeTypes.DATE:
                    return SqlDbType.DateTime;

                case attributeTypes.GlobalId:
                    return SqlDbType.UniqueIdentifier;

            }

            return dbType;
        }

        /// <summary>
        /// Returns a T-SQL column type literal; unlisted types fall back to nvarchar(max).
        /// </summary>
        public string ConvertAttributeTypeToString()
        {
            string dbType = "[nvarchar](max)";

            switch (this.type)
            {
                case attributeTypes.SELECTION:
                case attributeTypes.INTEGER:
                    return "[int]";

                case attributeTypes.DECIMAL:
                    return "[decimal]";

                case attributeTypes.TEXT:
                case attributeTypes.DESCRIPTION:
                case attributeTypes.IMAGEURL:
                    return "[nvarchar](max)";

                case attributeTypes.DATE:
                    return "[datetime]";

                case attributeTypes.GlobalId:
                    return "[uniqueidentifier]";

            }

            return dbType;
        }

        /// <summary>
        /// Quote character for building SQL literals: a single quote for text, date, selection,
        /// GUID and image URL types, empty for numbers.
        /// </summary>
        public string GetDelimiter()
        {
            string delimiter = string.Empty;

            switch (this.type)
            {
                // SELECTION is quoted here although it is stored as int.
                case attributeTypes.SELECTION:
                case attributeTypes.TEXT:
                case attributeTypes.DESCRIPTION:
                case attributeTypes.DATE:
                case attributeTypes.GlobalId:
                case attributeTypes.IMAGEURL:
                    return "'";
            }

            return delimiter;
        }

        /// <summary>
        /// True only for the aggregation type and level attributes, which hold a separate value per
        /// hierarchy.
        /// </summary>
        public bool IsMultiHierarchyValue()
        {
            if (this.id == getDefaultAggregationType())
            {
                return true;
            }
            if (this.id == GetdefaultAttributeLevel())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The default hierarchy uses the plain id as column name; others add the hierarchy code,
        /// e.g. id "sign" with code 3 gives "sign_h3".
        /// </summary>
        public string GetAttributeHierarchyColumnName(HierarchyVO hierarchy)
        {
            if (hierarchy.IsDefault)
                return this.getId();

            return string.Format("{0}_h{1}", this.getId(), hierarchy.Code);
        }
    }
}
