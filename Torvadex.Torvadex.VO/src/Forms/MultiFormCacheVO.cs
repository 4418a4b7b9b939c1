namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena os dados que sao guardados no cache do Torvadex,
    /// para nao ter que recalcular na aplicacao.
    /// </summary>
    [DataContract]
    public class MultiFormCacheVO
    {
        /// <summary>
        /// Construtor padrao
        /// </summary>
        public MultiFormCacheVO()
        {
            // Key levels, outermost first: row index, then tab name, then dimension, then the
            // unique name of the member. The innermost value is the visual indent.
            Indent = new Dictionary<int, Dictionary<string, Dictionary<string, int>>>();
        }

        #region Propriedades

        #region Publico

        /// <summary>
        /// Armazena o indent de cada linha de cada tabela, conforme tab/dimensao/membro.
        /// 
        /// 
        /// Key => RowIndex
        /// 
        /// Key => TabName
        /// 
        /// Key => Dimensao
        /// 
        /// Key => MembroUniqueName
        /// 
        /// Value => IndentVisual
        /// </summary>
        [DataMember]
        public Dictionary<int, Dictionary<string, Dictionary<string, int>>> Indent { get; set; }

        #endregion
        #endregion
    }
}
