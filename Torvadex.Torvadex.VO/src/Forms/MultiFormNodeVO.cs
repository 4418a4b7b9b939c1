namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Armazena os dados de nós usados pelo MultiForm.
    /// </summary>
    [DataContract]
    public class MultiFormNodeVO
    {
        /// <summary>
        /// Construtor padrão de MultiFormNodeVO 
        /// </summary>
        public MultiFormNodeVO()
        {
            // Starts empty so that leaf nodes can be searched recursively without a null check.
            Nodes = new MultiFormNodeCollectionVO();
        }

        #region Propriedades

        #region Publico

        /// <summary>
        /// Nome do nó.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Valor do nó.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Sub-nós, caso existam.
        /// </summary>
        [DataMember]
        public MultiFormNodeCollectionVO Nodes { get; set; }

        #endregion

        #endregion

        #region Funções

        #region Publico

        /// <summary>
        /// Executa uma cópia deste objeto (Clone) e retorna como um novo objeto isolado.
        /// </summary>
        /// <returns>Novo nó com os valores presentes neste nó</returns>
        public MultiFormNodeVO Clone()
        {
            // Recursive copy of the whole subtree. The string fields are shared, which is harmless
            // because strings are immutable.
            return new MultiFormNodeVO
            {
                Name = Name,
                Value = Value,
                Nodes = Nodes.Clone()
            };
        }
        #endregion
        #endregion
    }
}
