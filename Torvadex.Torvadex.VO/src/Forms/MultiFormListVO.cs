namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena os dados das listas que vão ser renderizadas no MultiForm
    /// </summary>
    [DataContract]
    public class MultiFormListVO
    {
        /// <summary>
        /// Construtor Padrão da Classe MultiFormListVO.
        /// </summary>
        public MultiFormListVO()
        {
            // Starts with an empty node collection so that nodes can be added without a null
            // check.
            Nodes = new MultiFormNodeCollectionVO();
        }

        /// <summary>
        /// Construtor da Classe MultiFormListVO.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="names"></param>
        public MultiFormListVO(List<string> values, List<string> names)
        {
            // Pairs values with names by index. The names list must have at least as many items as
            // values, or indexing throws.
            Nodes = new MultiFormNodeCollectionVO();

            for (int i = 0; i < values.Count; i++)
			{
                Nodes.Add(
                    new MultiFormNodeVO()
                    {
                        Name = names[i],
                        Value = values[i]
                    }
                );
			}
        }

        #region Propriedades

        #region Publico

        /// <summary>
        /// Código da lista
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Nome da lista.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Nós que fazem parte da lista.
        /// </summary>
        [DataMember]
        public MultiFormNodeCollectionVO Nodes { get; set; }

        /// <summary>
        /// Valor que deve ser gerado caso não haja membros válidos na lista.
        /// Obs:
        /// Esse campo é ignorado caso seja colocado em uma coluna sem membros.
        /// Nesse caso deve ser preenchido operando no layout do Excel.
        /// </summary>
        [DataMember]
        public decimal? EmptyValue { get; set; }

        #endregion

        #endregion

        #region Funções

        #region Publico

        /// <summary>
        /// Obtém o nó com base no valor.
        /// </summary>
        /// <param name="value">Valor que identifica o nó.</param>
        /// <returns>Objeto de nó obtido.</returns>
        public MultiFormNodeVO GetNode(string value)
        {
            // Null or empty values are rejected here before the tree is searched.
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            return Nodes.GetNode(value);
        }

        /// <summary>
        /// Procura e retorna um nó, apenas se a pesquisa por prioridade (GetNodesSearch)
        /// encontrar um único nó.
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó</param>
        /// <returns>Objeto de nó obtido.</returns>
        public MultiFormNodeVO GetNodeSearch(string term)
        {
            // Returns null both when nothing matched and when the search was ambiguous (more than
            // one node at the winning priority level).
            List<MultiFormNodeVO> retorno = GetNodesSearch(term);

            if (retorno != null && retorno.Count == 1)
            {
                return retorno[0];
            }

            return null;
        }

        /// <summary>
        /// Procura e retorna uma lista de nós, conforme a prioridade: Name.Equals(term),
        /// Name.ToLower() == term.ToLower(), Name.StartsWith(term), Name.ToLower().Contains(term.ToLower())
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó para retorno</param>
        /// <returns>Lista de Nós que atendem à busca</returns>
        public List<MultiFormNodeVO> GetNodesSearch(string term)
        {
            return this.Nodes.GetNodesSearch(term);
        }

        /// <summary>
        /// Procura e retorna um nó, apenas se for encontrado um único nó com o Name.Equals(term)
        /// para executar a busca mantendo case sensitive e exata
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó para retorno</param>
        /// <returns>Objeto de nó obtido.</returns>
        public MultiFormNodeVO GetNodeSearchExactly(string term)
        {
            // Only case-sensitive exact name matches count here; there are no fallback levels. Two
            // nodes with the same name anywhere in the tree give null.
            List<MultiFormNodeVO> nodes = this.Nodes.GetNodesSearchExactly(term);

            if (nodes != null && nodes.Count == 1)
            {
                return nodes[0];
            }

            return null;
        }

        /// <summary>
        /// Executa uma cópia deste objeto (Clone) e retorna como um novo objeto isolado.
        /// </summary>
        /// <returns>Nova lista com os valores presentes nesta lista</returns>
        public MultiFormListVO Clone()
        {
            // Nodes are deep-copied, so changing the clone's tree does not affect this list.
            return new MultiFormListVO
            {
                Code = Code,
                Name = Name,
                Nodes = Nodes.Clone(),
                EmptyValue = EmptyValue
            };
        }
        #endregion
        #endregion
    }
}
