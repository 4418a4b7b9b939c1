namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Lista de nós utilizado em Listas/Validações no MultiForm.
    /// </summary>
    [CollectionDataContract]
    public class MultiFormNodeCollectionVO : List<MultiFormNodeVO>
    {
        /// <summary>
        /// Cria um nó.
        /// </summary>
        /// <param name="name">Nome do nó</param>
        /// <param name="value">Valor do nó</param>
        /// <returns>Objeto de nó criado.</returns>
        public MultiFormNodeVO Create(string name, string value)
        {
            // Duplicate names and values are allowed. Searches then return more than one node, and
            // the single-node lookups return null.
            MultiFormNodeVO node = new MultiFormNodeVO();
            node.Name = name;
            node.Value = value;

            Add(node);

            return node;
        }

        /// <summary>
        /// Procura e retorna uma lista de nós, conforme a prioridade: Name.Equals(term),
        /// Name.ToLower() == term.ToLower(), Name.StartsWith(term), Name.ToLower().Contains(term.ToLower())
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó para retorno</param>
        /// <returns>Lista de Nós que atendem à busca</returns>
        public List<MultiFormNodeVO> GetNodesSearch(string term)
        {
            // Returns null for a null or empty term, but an empty list when nothing matches at any
            // level.
            if (string.IsNullOrEmpty(term))
            {
                return null;
            }

            List<MultiFormNodeVO> retorno = null;

            // Each level is tried only if the one before it found nothing. For example, for term
            // "ab" with nodes "AB" and "abc", the case-insensitive match "AB" wins and "abc" is
            // never considered.
            retorno = this.GetNodesSearchExactly(term);

            if (retorno != null && retorno.Count > 0)
            {
                return retorno;
            }

            retorno = this.GetNodesSearchCase(term);

            if (retorno != null && retorno.Count > 0)
            {
                return retorno;
            }

            retorno = this.GetNodesSearchStartWith(term);

            if (retorno != null && retorno.Count > 0)
            {
                return retorno;
            }

            retorno = this.GetNodesSearchContains(term);

            if (retorno != null && retorno.Count > 0)
            {
                return retorno;
            }

            return new List<MultiFormNodeVO>();
        }

        /// <summary>
        /// Obtém o nó com base no valor.
        /// </summary>
        /// <param name="value">Valor que identifica o nó.</param>
        /// <returns>Objeto de nó obtido.</returns>
        public MultiFormNodeVO GetNode(string value)
        {
            // Depth-first search: a node's own value is checked before its children, and earlier
            // siblings before later ones. The first match wins.
            foreach (MultiFormNodeVO node in this)
            {
                if (node.Value == value)
                {
                    return node;
                }

                MultiFormNodeVO retNode = node.Nodes.GetNode(value);

                if (retNode != null)
                {
                    return retNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Procura e retorna uma lista de nós, que se o Name.Equals(term)
        /// para executar a busca mantendo case sensitive e exata
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó para retorno</param>
        /// <returns>Lista de Nós que atendem à busca</returns>
        public List<MultiFormNodeVO> GetNodesSearchExactly(string term)
        {
            List<MultiFormNodeVO> buffer = new List<MultiFormNodeVO>();

            this.GetNodesSearchExactly(buffer, term);

            return buffer;
        }

        internal void GetNodesSearchExactly(List<MultiFormNodeVO> buffer, string term)
        {
            // Searches the whole subtree, so matches from any depth are collected into the same
            // buffer in pre-order.
            for (int i = 0; i < this.Count; i++)
            {
                MultiFormNodeVO node = this[i];

                // Every node's Name must be non-null, or this call throws. The same holds for the
                // other search levels.
                if (node.Name.Equals(term))
                {
                    buffer.Add(node);
                }

                node.Nodes.GetNodesSearchExactly(buffer, term);
            }
        }

        /// <summary>
        /// Procura e retorna uma lista de nós, que se o Name.Equals(term)
        /// para executar a busca não mantendo case sensitive e exata
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó para retorno</param>
        /// <returns>Lista de Nós que atendem à busca</returns>
        public List<MultiFormNodeVO> GetNodesSearchCase(string term)
        {
            List<MultiFormNodeVO> buffer = new List<MultiFormNodeVO>();

            this.GetNodesSearchCase(buffer, term);

            return buffer;
        }

        internal void GetNodesSearchCase(List<MultiFormNodeVO> buffer, string term)
        {
            foreach (MultiFormNodeVO node in this)
            {
                // ToLower follows the current culture, so how case is folded can vary with the
                // culture of the running thread.
                if (node.Name.ToLower() == term.ToLower())
                {
                    buffer.Add(node);
                }

                node.Nodes.GetNodesSearchCase(buffer, term);
            }
        }

        /// <summary>
        /// Procura e retorna uma lista de nós, que se o Name.Equals(term)
        /// para executar a busca mantendo case sensitive e iniciando o nome com o Name.StartsWith
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó para retorno</param>
        /// <returns>Lista de Nós que atendem à busca</returns>
        public List<MultiFormNodeVO> GetNodesSearchStartWith(string term)
        {
            List<MultiFormNodeVO> buffer = new List<MultiFormNodeVO>();

            this.GetNodesSearchStartWith(buffer, term);

            return buffer;
        }

        internal void GetNodesSearchStartWith(List<MultiFormNodeVO> buffer, string term)
        {
            foreach (MultiFormNodeVO node in this)
            {
                // Case-sensitive and culture-sensitive prefix match.
                if (node.Name.StartsWith(term))
                {
                    buffer.Add(node);
                }

                node.Nodes.GetNodesSearchStartWith(buffer, term);
            }
        }

        /// <summary>
        /// Procura e retorna uma lista de nós, que se o Name.Equals(term)
        /// para executar a busca não mantendo case sensitive e contendo o texto do Name.ToLower().Contains(term.ToLower())
        /// </summary>
        /// <param name="term">String de pesquisa que deve ser igual ao nome do nó para retorno</param>
        /// <returns>Lista de Nós que atendem à busca</returns>
        public List<MultiFormNodeVO> GetNodesSearchContains(string term)
        {
            List<MultiFormNodeVO> buffer = new List<MultiFormNodeVO>();

            this.GetNodesSearchContains(buffer, term);

            return buffer;
        }

        internal void GetNodesSearchContains(List<MultiFormNodeVO> buffer, string term)
        {
            foreach (MultiFormNodeVO node in this)
            {
                // Case-insensitive substring match, the broadest level, so it is tried last.
                if (node.Name.ToLower().Contains(term.ToLower()))
                {
                    buffer.Add(node);
                }

                node.Nodes.GetNodesSearchContains(buffer, term);
            }
        }

        /// <summary>
        /// Executa uma cópia deste objeto (Clone) e retorna como um novo objeto isolado.
        /// </summary>
        /// <returns>Nova coleção com cópias dos nós desta coleção</returns>
        public MultiFormNodeCollectionVO Clone()
        {
            MultiFormNodeCollectionVO nodes = new MultiFormNodeCollectionVO();
            foreach (MultiFormNodeVO node in this)
            {
                // Each node is cloned together with its children, so the new tree shares no nodes
                // with this one.
                nodes.Add(node.Clone());
            }
            return nodes;
        }
    }
}
