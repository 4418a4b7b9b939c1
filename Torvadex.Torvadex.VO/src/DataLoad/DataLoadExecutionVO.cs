using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// <i>Value Object</i> de execução de carga de dados.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadExecutionVO
    {
        #region Public properties
        /// <summary>
        /// Código da execução.
        /// </summary>
        [DataMember]
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// Código da carga de dados.
        /// </summary>
        [DataMember]
        public int DataLoadCode
        {
            get;
            set;
        }

        /// <summary>
        /// Data de início da execução.
        /// </summary>
        [DataMember]
        public DateTime StartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Data de término da execução.
        /// </summary>
        [DataMember]
        public DateTime? EndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo de execução, full reprocess, incremental, integração parcial.
        /// </summary>
        [DataMember]
        public DataLoadType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Usuário que executou o processo.
        /// </summary>
        [DataMember]
        public string User
        {
            get;
            set;
        }

        /// <summary>
        /// Total de registros inseridos.
        /// </summary>
        [DataMember]
        public int TotalInserted
        {
            get;
            set;
        }

        /// <summary>
        /// Total de registros atualizados.
        /// </summary>
        [DataMember]
        public int TotalUpdated
        {
            get;
            set;
        }

        /// <summary>
        /// Total de registros inativados.
        /// </summary>
        [DataMember]
        public int TotalInactivated
        {
            get;
            set;
        }

        /// <summary>
        /// Detalhes da execução.
        /// </summary>
        [DataMember]
        public string Details
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se a execução possui sucesso.
        /// </summary>
        [DataMember]
        public bool Sucess
        {
            get;
            set;
        }

        /// <summary>
        /// Hash dos dados importados, uma forma de garantir a integridade dos dados utilizados.
        /// </summary>
        [DataMember]
        public string HashData
        {
            get;
            set;
        }

        /// <summary>
        /// Repositório de origem dos dados.
        /// </summary>
        [DataMember]
        public string Repository
        {
            get;
            set;
        }

        /// <summary>
        /// Opções do pacote.
        /// </summary>
        [DataMember]
        public string PackageOptions
        {
            get;
            set;
        }
        #endregion
        #region Constructor
        /// <summary>
        /// All counters start at zero and Details is empty, so a record that is never completed
        /// reads as a failed run with nothing loaded. EndDate stays null until the run sets it.
        /// </summary>
        public DataLoadExecutionVO()
        {
            // DataLoadCode 0 means no load is linked yet.
            DataLoadCode = 0;
            TotalInserted = 0;
            TotalUpdated = 0;
            TotalInactivated = 0;
            Sucess = false;
            Details = string.Empty;            
        }

        public DataLoadExecutionVO(DataLoadType type)
        {
            Type = type;
            DataLoadCode = 0;
            TotalInserted = 0;
            TotalUpdated = 0;
            TotalInactivated = 0;
            Sucess = false;
            Details = string.Empty;            
        }

        public DataLoadExecutionVO(DataLoadType type, int dataLoadCode)
        {
            // Type is left at the enum default in the parameterless constructor; only these
            // overloads set it.
            Type = type;
            DataLoadCode = dataLoadCode;
            TotalInserted = 0;
            TotalUpdated = 0;
            TotalInactivated = 0;
            Sucess = false;
            Details = string.Empty;            
        }
        #endregion
    }
}
