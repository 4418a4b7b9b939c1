/*
 * Describes an ETL mapping: its code, name, description, source connection, destination table,
 * application code and composite-key flag, together with its columns, data rows and a
 * string-to-string data-type map. For any Type other than Table, the stored table name is a
 * '|'-separated value. TableName returns its second part, while TableCodeName returns the raw
 * string. Both constructors create empty Columns and DataTypes but leave Data null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    [DataContract]
    public class ETLMappingVO
    {
        #region Fields

        [DataMember]
        private int code;

        [DataMember]
        private string name;

        [DataMember]
        private string description;

        [DataMember]
        private string sourceConnection;

        [DataMember]
        private string tableName;

        [DataMember]
        private int applicationCode;

        [DataMember]
        private bool useCompositeKey;

        /// <summary>
        /// The TableName getter reads this value to decide whether the stored name is split. Set it
        /// before reading TableName.
        /// </summary>
        [DataMember]
        private ETLMappingType type;

        [DataMember]
        private List<ETLMappingColumnVO> columns;

        /// <summary>
        /// No constructor creates this list, so it stays null until Data is assigned.
        /// </summary>
        [DataMember]
        private List<ETLMappingDataVO> data;

        [DataMember]
        private Dictionary<string, string> _dataTypes;

        #endregion

        #region Constructor

        /// <summary>
        /// Type keeps the enum's default value here, and that value also decides how TableName
        /// reads.
        /// </summary>
        public ETLMappingVO()
        {
            columns = new List<ETLMappingColumnVO>();
            _dataTypes = new Dictionary<string, string>();
        }

        /// <summary>
        /// Initializes class
        /// </summary>
        /// <param name="_code">Code mapping table</param>
        /// <param name="_name">Name mapping table</param>
        /// <param name="_description">Mapping table description</param>
        /// <param name="_sourceConnection">Source table</param>
        /// <param name="_tableName">Destination table</param>
        /// <param name="_applicationCode">Application code</param>
        /// <param name="_useCompositeKey">Para tabelas ETL Mapping. Indica se usa a combinação de colunas para ser a chave primária. Somente o maior valor é atualizado.</param>
        public ETLMappingVO(int _code, string _name, string _description, string _sourceConnection, string _tableName, int _applicationCode, bool _useCompositeKey, ETLMappingType type)
        {
            // Assigns values through the properties. The TableName setter stores the raw string
            // without splitting, so setting Type last does not change what is stored.
            this.Code = _code;
            this.Name = _name;
            this.Description = _description;
            this.SourceConnection = _sourceConnection;
            this.TableName = _tableName;
            this.ApplicationCode = _applicationCode;
            this.UseCompositeKey = _useCompositeKey;
            this.columns = new List<ETLMappingColumnVO>();
            this._dataTypes = new Dictionary<string, string>();
            this.Type = type;
        }

        #endregion

        #region Properties

        public List<ETLMappingDataVO> Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        public int Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public string SourceConnection
        {
            get { return this.sourceConnection; }
            set { this.sourceConnection = value; }
        }

        public string TableName
        {
            get
            {

                // Non-Table types need a '|' in the stored value. For example, "42|Orders" yields
                // "Orders" and "a|b|c" yields "b". Without a '|', indexing [1] throws
                // IndexOutOfRangeException.
                if (Type != ETLMappingType.Table)
                    return this.tableName.Split('|')[1];
                else
                    return this.tableName;
            }
            set { this.tableName = value; }
        }

        /// <summary>
        /// Reads and writes the same field as TableName but never splits it, so it returns the
        /// whole stored string whatever the Type.
        /// </summary>
        public string TableCodeName
        {
            get { return this.tableName; }
            set { this.tableName = value; }
        }

        public int ApplicationCode
        {
            get { return this.applicationCode; }
            set { this.applicationCode = value; }
        }

        public List<ETLMappingColumnVO> Columns
        {
            get { return this.columns; }
            set { this.columns = value; }
        }

        public bool UseCompositeKey
        {
            get { return this.useCompositeKey; }
            set { this.useCompositeKey = value; }
        }

        public ETLMappingType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Both constructors create this map empty. This class only stores it and gives no meaning
        /// to its keys or values.
        /// </summary>
        public Dictionary<string, string> DataTypes
        {
            get { return this._dataTypes; }
            set { this._dataTypes = value; }
        }

        #endregion
    }
}
