using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// <i>Value Object</i> de dados de uma carga de dados de uma dimensão.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadDimensionVO : DataLoadVO
    {
        /// <summary>
        /// Dimensão a qual essa carga de dados pertence.
        /// </summary>
        [DataMember]
        public string DimensionCode
        {
            get;
            set;
        }

        /// <summary>
        /// The field initializer does not run under DataContract deserialization, so _dataColumns
        /// arrives only from the serialized data.
        /// </summary>
        [DataMember]
        private DataLoadDimensionColumnCollectionVO _dataColumns = new DataLoadDimensionColumnCollectionVO();
        /// <summary>
        /// Colunas de carga de dados relacionadas a dimensão.
        /// </summary>
        public DataLoadDimensionColumnCollectionVO DataColumns        
        {
            get
            {
                return _dataColumns;
            }
        }

        /// <summary>
        /// Indica que a carga de dados atualiza os valores de atributos.
        /// </summary>
        [DataMember]
        public bool IsUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// Indica que a carga de dados inativa membros da dimensão que não existirem nas origens de dados.
        /// </summary>
        [DataMember]
        public bool IsInactivate
        {
            get;
            set;
        }

        /// <summary>
        /// Indica que é uma dimensão tipo <i>Parent/Child</i>.
        /// </summary>
        [DataMember]
        public bool IsParentChild
        {
            get;
            set;
        }

        #region Constructor
        public DataLoadDimensionVO()
        {
            Code = 0;
            // By default a dimension load reads a table through ODBC.
            SourceType = DataLoadSourceType.ODBC;
            LoadType = DataLoadLoadType.Table;
        }
        
        public DataLoadDimensionVO(DataLoadSourceType sourceType, DataLoadLoadType loadType)
        {
            Code = 0;
            SourceType = sourceType;
            LoadType = loadType;            
        }
        #endregion

        public override DataLoadRowVO NewRow()
        {
            // The row is sized to this load's column count.
            return new DataLoadRowVO(this._dataColumns.Count);

        }

        public override DataLoadRowVO NewRow(int count)
        {
            return new DataLoadRowVO(count);
        }

        public DataLoadRowVO NewRow(DataLoadDimensionColumnCollectionVO dataColumns)
        {
            
            // The row is sized to the collection passed in, which it reads its columns from.
            DataLoadRowVO row = new DataLoadRowVO(dataColumns.Count);
            row.DataColumns = dataColumns;
            return row;
            
        }
    }
}
