using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// <i>Value Object</i> de mapeamento para coluna de carga de dados.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadFactColumnMappingVO
    {
        #region Properties
        /// <summary>
        /// Código do mapeamento.
        /// </summary>
        [DataMember]
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// Código da coluna do ETL mapeada.
        /// </summary>
        [DataMember]
        public int? ETLColumnCode
        {
            get;
            set;
        }

        /// <summary>
        /// <i>Value Object</i> da coluna de origem para carga de dados
        /// </summary>
        [DataMember]
        public DataLoadFactColumnVO DataLoadFactColumn
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do parâmetro.
        /// </summary>
        [DataMember]
        public DataLoadFactParameterVO Parameter
        {
            get;
            set;
        }

        /// <summary>
        /// Nome da coluna de fato mapeada.
        /// </summary>
        [DataMember]
        public string FactColumnName
        {
            get;
            set;
        }

        /// <summary>
        /// Valor padrão.
        /// </summary>
        [DataMember]
        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// Código do parâmetro de carga de dados referenciado.
        /// </summary>
        [DataMember]
        public int? LoadParameterCode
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
                return Parameter != null;
            }
        }

        /// <summary>
        /// Indica se a coluna possui mapeamento.
        /// </summary>
        public bool IsMapped
        {
            get
            {        
                //Existe um valor para ser inserido no Campo de Fato
                if (this.DataLoadFactColumn != null)
                {
                    return true;
                }
                
                //Existe uma coluna do ETL que vai inserir o campo de fato
                if (this.ETLColumnCode.HasValue)
                {
                    return true;
                }

                //Existe um parametro que vai inserir o campo de fato
                if (HasParameter)
                {
                    return true;
                }

                //Existe um valor default no mapeamento para o campo de fato
                if (!string.IsNullOrEmpty(Value))
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region Public methods
        public DataLoadFactColumnMappingVO()
        {
        }

        /// <summary>
        /// The "value" column has no dimension. Every other fact column name is assumed to have a
        /// two-character prefix, which is removed to get the dimension id. For example, "C_ABC"
        /// gives "ABC". A name shorter than two characters throws.
        /// </summary>
        public Administration.DimensionVO GetColumnDimension(System.Collections.Generic.List<Administration.DimensionVO> dimensions)
        {
            if (this.FactColumnName == "value")
            {
                return null;
            }
            //Como os campos dos fatos que representam a dimensão começam com
            //C_ além do identificar da dimensão o substring remove este 
            //porque o identificar da dimensão não o possui.    
            string id = this.FactColumnName.Substring(2);
            return dimensions.Find(dim => dim.getId() == id);
        }

        #endregion
    }
}
