namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena a lista com as Origens das células do MultiForm
    /// </summary>
    [CollectionDataContract]
    public class MultiFormSourceCollectionVO : List<MultiFormSourceVO>
    {
        #region Funções

        #region Publico

        /// <summary>
        /// Obtém o código da aplicação da coleção com base no código da
        /// primeira origem que está contida na coleção.
        /// </summary>
        public int? ApplicationCode
        {
            get
            {
                // An empty collection has no application code, so this returns null.
                if (this.Count == 0)
                {
                    return null;
                }

                // Only the first source decides the code; the other sources are not consulted.
                return this[0].ApplicationCode;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public MultiFormSourceCollectionVO()
        {
        }
        /// <summary>
        /// Construtor com parametro.
        /// </summary>
        /// <param name="source">MultiFormSourceVO que deve constar na lista logo após a criação.</param>
        public MultiFormSourceCollectionVO(MultiFormSourceVO source)
        {
            // Passing null adds a null entry, and later loops that read source members will fail
            // on it.
            Add(source);
        }

        /// <summary>
        /// Cria uma origem de célula com um código novo (valor negativo, que não exista na coleção)
        /// </summary>
        /// <param name="tab">Link para a VO da tabela que armazena os dados da origem.</param>
        /// <param name="type">Tipo da origem.</param>
        /// <param name="referenceCode">Identificador da origem no sistema.</param>
        /// <param name="applicationCode">Código da aplicação em que a origem foi criada..</param>
        /// <param name="name">Nome da origem.</param>
        /// <returns>Origem criada.</returns>
        public MultiFormSourceVO Create(MultiFormTabVO tab, MultiFormSourceType type, int referenceCode, int applicationCode, string name)
        {
            MultiFormSourceVO source = new MultiFormSourceVO();
            source.Tab = tab;
            // The generated code is negative and not yet used in this collection. Compare
            // GetNextCode: the sources there can be, for example, ones loaded from the system.
            source.Code = this.GetNextCode();
            source.Type = type;
            source.ReferenceCode = referenceCode;
            source.ApplicationCode = applicationCode;
            source.Name = name;

            Add(source);

            return source;
        }

        /// <summary>
        /// Obtém a origem com o nome informado.
        /// </summary>
        /// <param name="name">Nome da origem.</param>
        /// <returns>Origem de célula.</returns>
        public MultiFormSourceVO GetSource(string name)
        {
            foreach (MultiFormSourceVO source in this)
            {
                if (source.Name == name)
                {
                    return source;
                }
            }

            return null;
        }

        /// <summary>
        /// Obtém a origem com o código informado.
        /// </summary>
        /// <param name="code">Código da origem.</param>
        /// <returns>Origem de célula.</returns>
        public MultiFormSourceVO GetSource(int code)
        {
            foreach (MultiFormSourceVO source in this)
            {
                if (source.Code == code)
                {
                    return source;
                }
            }

            return null;
        }

        /// <summary>
        /// Obtém uma lista de origens com base na tabela informada.
        /// </summary>
        /// <param name="tab">Tabela onde foram criadas as origens que deverão ser obtidas.</param>
        /// <returns>Lista de origens.</returns>
        public List<MultiFormSourceVO> GetSources(MultiFormTabVO tab)
        {
            List<MultiFormSourceVO> sources = new List<MultiFormSourceVO>();

            foreach (MultiFormSourceVO source in this)
            {
                if (source.Tab == tab)
                {
                    sources.Add(source);
                }
            }

            return sources;
        }
        
        public List<MultiFormTabVO> GetTabs()
        {
            List<MultiFormTabVO> tabs = new List<MultiFormTabVO>();

            foreach (MultiFormSourceVO source in this)
            {
                // One tab entry per source, with no de-duplication and null tabs included. Three
                // sources on the same tab give that tab three times.
                tabs.Add(source.Tab);
            }

            return tabs;
        }

        /// <summary>
        /// Indica se alguma origem desta coleção pertence à tabela informada.
        /// </summary>
        /// <param name="tab">Tabela a ser procurada.</param>
        /// <returns>
        /// <p>Valor <code>true</code> se alguma origem da coleção pertence à tabela;</p>
        /// <p>Valor <code>false</code> caso contrário.</p>
        /// </returns>
        public bool Inside(MultiFormTabVO tab)
        {
            foreach (MultiFormSourceVO source in this)
            {
                // Compares tabs by reference, not by content.
                if (source.Tab == tab)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Obtém um código novo para uma origem (um valor negativo que não exista na coleção de origens)
        /// </summary>
        /// <returns></returns>
        public int GetNextCode()
        {
            // Scans down from -1 until it finds a code not in use. For example, with codes -1 and
            // -2 taken it returns -3; with only -2 taken it returns -1. Each step searches the
            // whole list, so the cost grows with the count squared.
            int code = -1;

            while (this.Find(mfs => mfs.Code == code) != null)
            {
                code--;
            }

            return code;
        }
    }
}
