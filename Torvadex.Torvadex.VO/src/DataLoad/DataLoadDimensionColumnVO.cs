/*
 * Describes one source column of a dimension load, adding a hierarchy level, the destination
 * column name and type, and the column's role in the load. The dimension column collection groups
 * these by Hierarchy for its Levels and level filters and searches them by ColumnType. It matches
 * DestinationColumn when building "name|destination" attribute strings or looking up an attribute
 * id. Every constructor starts with Code 0, and all but the four-argument one set the role to
 * Attribute. Hierarchy stays 0 where no level is passed, so such columns land on level 0.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// <i>Value Object</i> de coluna de carga de dados.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadDimensionColumnVO : DataLoadColumnVO
    {
        #region Properties
        /// <summary>
        /// Nível da hierarquia.
        /// </summary>
        [DataMember]
        public int Hierarchy
        {
            get;
            set;
        }

        /// <summary>
        /// Nome da coluna de destino.
        /// </summary>
        [DataMember]
        public string DestinationColumn
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo do dado no destino.
        /// </summary>
        [DataMember]
        public DataLoadColumnDataType DestinationColumnType
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo de campo no processo de carga.
        /// </summary>
        [DataMember]
        public DataLoadColumnType ColumnType
        {
            get;
            set;
        }
        #endregion

        #region Constructor
        public DataLoadDimensionColumnVO()
        {
            Code = 0;            
            ColumnType = DataLoadColumnType.Attribute;
        }

        public DataLoadDimensionColumnVO(bool isKey, string destinationColumn)
        {
            Code = 0;
            ColumnType = DataLoadColumnType.Attribute;
            DestinationColumn = destinationColumn;            
        }

        public DataLoadDimensionColumnVO(bool isKey, string destinationColumn, int hierarchy)
        {
            Code = 0;            
            ColumnType = DataLoadColumnType.Attribute;
            DestinationColumn = destinationColumn;
            Hierarchy = hierarchy;
        }

        public DataLoadDimensionColumnVO(bool isKey, string destinationColumn, int hierarchy, DataLoadColumnType columnType)
        {
            Code = 0;            
            ColumnType = columnType;
            DestinationColumn = destinationColumn;
            Hierarchy = hierarchy;
        }
        #endregion
    }
}
