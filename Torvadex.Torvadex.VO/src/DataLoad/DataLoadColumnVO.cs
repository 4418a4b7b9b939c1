/*
 * Holds the fields shared by every load column: a code, the source column name, an alias and the
 * source data type. It also provides static conversions used while building loads. A source type
 * name becomes a DataLoadColumnDataType, and that enum becomes a SQL Server column declaration
 * with its matching SqlDbType. The fact column collection passes database type strings through the
 * first conversion when it adds columns. The alias is not a data member, so after a data contract
 * round trip it falls back to the column name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// <i>Value Object</i> de coluna de carga de dados.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class DataLoadColumnVO
    {
        #region Properties
        /// <summary>
        /// Código da coluna de carga de dados.
        /// </summary>
        [DataMember]
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// Nome da coluna de origem dos dados.
        /// </summary>
        [DataMember]
        public string ColumnName
        {
            get;
            set;
        }

        private string _columnAlias;
        /// <summary>
        /// Apelido da coluna da origem dos dados.
        /// </summary>
        public string ColumnAlias
        {
            get
            {
                // A null or empty alias is replaced by the current ColumnName and stored, so the
                // fallback is fixed at first read. With ColumnName "SALES", reading gives "SALES";
                // renaming the column to "REV" afterwards still reads "SALES" until the alias is
                // set to null or empty again.
                if (String.IsNullOrEmpty(_columnAlias))
                {
                    _columnAlias = ColumnName;
                }

                return _columnAlias;
            }
            set
            {
                _columnAlias = value;
            }
        }

        /// <summary>
        /// Tipo do dado.
        /// </summary>
        [DataMember]
        public DataLoadColumnDataType SourceColumnType
        {
            get;
            set;
        }
        #endregion

        #region Public methods
        public static DataLoadColumnDataType DataLoadColumnTypeFromString(string type)
        {
            // Matching ignores case, so "System.Int32" lowers to "system.int32" and yields
            // Integer, while a null type throws on ToLower. Names not listed, such as "bigint",
            // fall through to Text, and "float" maps to Decimal, not Float.
            switch (type.ToLower())
            {
                case "int":
                case "int32":
                case "int identity":
                case "integer":
                case "number":
                case "system.int32":
                case "order_members":
                    return DataLoadColumnDataType.Integer;
                case "decimal":
                case "currency":
                case "numeric":
                case "system.decimal":
                case "float":
                    return DataLoadColumnDataType.Decimal;
                case "datetime":
                case "date":
                case "system.datetime":
                    return DataLoadColumnDataType.Date;
                case "string":
                case "varchar":
                case "nvarchar":
                case "text":
                    return DataLoadColumnDataType.Text;
                case "varbinary":
                    return DataLoadColumnDataType.File;
            }

            return DataLoadColumnDataType.Text;
        }

        /// <summary>
        /// Overload for callers that need only the declaration text; the SqlDbType is discarded.
        /// </summary>
        public static string DataLoadColumnTypeToSqlString(DataLoadColumnDataType type)
        {
            SqlDbType sqlDbType;
            return DataLoadColumnTypeToSqlString(type, out sqlDbType);
        }

        public static string DataLoadColumnTypeToSqlString(DataLoadColumnDataType type, out SqlDbType sqlDbType)
        {
            //Setando um valor default para nvarchar
            string retorno = "[nvarchar](max)";
            // The out parameter is set before the switch so that any enum value without a case
            // still returns with NVarChar, matching the default declaration.
            sqlDbType = SqlDbType.NVarChar;
            switch (type)
            {
                case DataLoadColumnDataType.Date:
                    sqlDbType = SqlDbType.DateTime;
                    return "[datetime]";
                case DataLoadColumnDataType.Decimal:
                case DataLoadColumnDataType.Porcentage:
                case DataLoadColumnDataType.Float:
                    sqlDbType = SqlDbType.Decimal;
                    // Percentages and floats share decimal storage with 28 digits in total, 14 of
                    // them after the point.
                    return "[numeric](28, 14)";
                case DataLoadColumnDataType.Description:
                case DataLoadColumnDataType.Text:
                    sqlDbType = SqlDbType.NVarChar;
                    return "[nvarchar](max)";
                case DataLoadColumnDataType.Integer:
                case DataLoadColumnDataType.DataTableLookup:
                case DataLoadColumnDataType.Identity:
                    sqlDbType = SqlDbType.Int;
                    return "[int]";
                case DataLoadColumnDataType.File:
                    sqlDbType = SqlDbType.VarBinary;
                    return "[varbinary](max)";
            }

            return retorno;
        }
        #endregion
    }
}
