namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Valor Object dos MultiForm
    /// </summary>
    [DataContract]
    public class MultiFormAutoFilterVO
    {
        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public MultiFormAutoFilterVO()
        {
            // Starts with an empty list so callers can add criteria without a null check.
            // DataContract deserialization does not run constructors, so a deserialized instance
            // can still have null here.
            Criterias = new List<MultiFormAutoFilterCriteriaVO>();
        }

        #region Propriedades

        #region Publico

        /// <summary>
        /// Conjunto de criterios.
        /// </summary>
        [DataMember]
        public List<MultiFormAutoFilterCriteriaVO> Criterias { get; set; }

        /// <summary>
        /// Linha Inicial do filtro.
        /// </summary>
        [DataMember]
        public int RowFirst { get; set; }

        /// <summary>
        /// Linha Final do filtro.
        /// </summary>
        [DataMember]
        public int RowLast { get; set; }

        /// <summary>
        /// Coluna inicial do Filtro.
        /// </summary>
        [DataMember]
        public int ColumnFirst { get; set; }

        /// <summary>
        /// Coluna Final do Filtro.
        /// </summary>
        [DataMember]
        public int ColumnLast { get; set; }

        #endregion

        #endregion
    }
}
