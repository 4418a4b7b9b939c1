using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// <i>Value Object</i> de coluna de carga de dados.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadFactColumnVO : DataLoadColumnVO
    {
        #region Properties
        /// <summary>
        /// Lista de parâmetros.
        /// </summary>
        [DataMember]
        public List<DataLoadFactParameterVO> Parameters
        {
            get;
            set;
        }

        /// <summary>
        /// Código da coluna do ETL para merge.
        /// </summary>
        [DataMember]
        public int? ETLColumnCode
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se a coluna possui parâmetro associado.
        /// </summary>
        public bool HasParameter
        {
            get
            {
                // This throws when Parameters is null, which can happen after deserialization
                // because no constructor runs then.
                return Parameters.Count > 0;
            }
        }
        #endregion

        #region Constructor
        public DataLoadFactColumnVO()
        {
            Code = 0;
            Parameters = new List<DataLoadFactParameterVO>();
        }

        /// <summary>
        /// Cria um item de coluna a partir do código.
        /// </summary>
        /// <param name="code">Código da coluna.</param>
        public DataLoadFactColumnVO(int code)
        {
            Code = code;
            Parameters = new List<DataLoadFactParameterVO>();
        }

        /// <summary>
        /// Cria um item de coluna a partir do código e nome.         
        /// </summary>
        /// <param name="code">Código da coluna.</param>
        /// <param name="columnName">Nome da coluna.</param>        
        public DataLoadFactColumnVO(int code, string columnName)
        {
            Code = code;
            ColumnName = columnName;
            Parameters = new List<DataLoadFactParameterVO>();
        }

        /// <summary>
        /// Cria um item de coluna a partir dos parâmetros.
        /// </summary>
        /// <param name="parameter">Parâmetro.</param>        
        /// <param name="columnName">Nome da coluna.</param>              
        public DataLoadFactColumnVO(DataLoadFactParameterVO parameter, string columnName)
        {
            // Parameters is always null at this point, because no other initializer runs first.
            if (Parameters == null)
            {
                Parameters = new List<DataLoadFactParameterVO>();
            }

            Parameters.Add(parameter);
            ColumnName = columnName;
        }
        #endregion
    }
}
