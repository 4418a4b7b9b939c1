/*
 * Describes one column of an ETL mapping: its code, the mapping column name, an editable flag, a
 * name and the code of a mapping. It also holds a connection name and table and column names as
 * plain strings, optional description data and two optional numeric limits. Serialization goes
 * through the private [DataMember] fields, and the properties pass values straight through to
 * them. Nothing here validates the names or opens the connection; other code has to read and act
 * on them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    [DataContract]
    public class ETLMappingColumnVO
    {
        #region Fields

        [DataMember]
        private int code;

        [DataMember]
        private string tableMappingColumnName;

        [DataMember]
        private string tableDescriptionConnection;

        [DataMember]
        private string tableDescriptionName;

        [DataMember]
        private string tableColumnDescriptionName;

        [DataMember]
        private string tableColumnDescriptionCodeName;

        /// <summary>
        /// Only stored here. It is false by default, including after the parameterless constructor.
        /// </summary>
        [DataMember]
        private bool editable;

        [DataMember]
        private string name;

        /// <summary>
        /// Stored as given. This class does not check it against any mapping's code.
        /// </summary>
        [DataMember]
        private int codeETLMapping;

        /// <summary>
        /// Neither constructor sets this, so it stays null until it is assigned through
        /// TableDescriptionData. Callers must check it before reading.
        /// </summary>
        [DataMember]
        private Dictionary<string, string> tableDescriptionData;

        /// <summary>
        /// Null means that no upper limit was given. This field, lowerLimitFilter and
        /// tableDescriptionData can only be set through their properties, not through a
        /// constructor.
        /// </summary>
        [DataMember]
        private int? higherLimitFilter;

        [DataMember]
        private int? lowerLimitFilter;

        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field at its default: null strings and dictionary, zero codes, false
        /// Editable and null limits.
        /// </summary>
        public ETLMappingColumnVO()
        {

        }

        /// <summary>
        /// Assigns the nine core values through the properties. The two limit filters and
        /// TableDescriptionData stay unset.
        /// </summary>
        public ETLMappingColumnVO(int _code, string _tableMappingColumnName, string _tableDescriptionConnection,
            string _tableDescriptionName, string _tableColumnDescriptionName, string _tableColumnDescriptionCodeName, bool _editable,
            string _name, int _codeETLMapping)
        {
            this.Code = _code;
            this.TableMappingColumnName = _tableMappingColumnName;
            this.TableDescriptionConnection = _tableDescriptionConnection;
            this.TableDescriptionName = _tableDescriptionName;
            this.TableColumnDescriptionName = _tableColumnDescriptionName;
            this.TableColumnDescriptionCodeName = _tableColumnDescriptionCodeName;
            this.Editable = _editable;
            this.Name = _name;
            this.CodeETLMapping = _codeETLMapping;
        }

        #endregion

        #region Properties

        public Dictionary<string, string> TableDescriptionData
        {
            get { return this.tableDescriptionData; }
            set { this.tableDescriptionData = value; }
        }

        public int? HigherLimitFilter
        {
            get { return this.higherLimitFilter; }
            set { this.higherLimitFilter = value; }
        }

        public int? LowerLimitFilter
        {
            get { return this.lowerLimitFilter; }
            set { this.lowerLimitFilter = value; }
        }

        public int Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public int CodeETLMapping
        {
            get { return this.codeETLMapping; }
            set { this.codeETLMapping = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string TableMappingColumnName
        {
            get { return this.tableMappingColumnName; }
            set { this.tableMappingColumnName = value; }
        }

        public string TableDescriptionConnection
        {
            get { return this.tableDescriptionConnection; }
            set { this.tableDescriptionConnection = value; }
        }

        public string TableDescriptionName
        {
            get { return this.tableDescriptionName; }
            set { this.tableDescriptionName = value; }
        }

        public string TableColumnDescriptionName
        {
            get { return this.tableColumnDescriptionName; }
            set { this.tableColumnDescriptionName = value; }
        }

        public string TableColumnDescriptionCodeName
        {
            get { return this.tableColumnDescriptionCodeName; }
            set { this.tableColumnDescriptionCodeName = value; }
        }

        public bool Editable
        {
            get { return this.editable; }
            set { this.editable = value; }
        }

        #endregion       
    }
}
