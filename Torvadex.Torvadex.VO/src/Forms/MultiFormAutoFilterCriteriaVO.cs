namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena os criterios de um AutoFilter
    /// </summary>
    [DataContract]
    public class MultiFormAutoFilterCriteriaVO
    {
        #region Propriedades

        #region Publico

        /// <summary>
        /// Define se o filtro esta ligado ou nao.
        /// </summary>
        [DataMember]
        public bool On { get; set; }

        /// <summary>
        /// Primeiro criterio do autofilter
        /// </summary>
        [DataMember]
        public string Criteria1 { get; set; }

        /// <summary>
        /// Segundo criterio do autofilter
        /// </summary>
        [DataMember]
        public string Criteria2 { get; set; }

        /// <summary>
        /// Operador do autofilter 
        /// </summary>
        [DataMember]
        public int Operator { get; set; }

        #endregion

        #endregion
    }
}
