namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Lista de listas do MultiForm
    /// </summary>
    [CollectionDataContract]
    public class MultiFormListCollectionVO : List<MultiFormListVO>
    {
        /// <summary>
        /// Cria uma lista.
        /// </summary>
        /// <param name="code">Código da lista.</param>
        /// <param name="name">Nome da lista</param>
        /// <param name="emptyValue">Valor gerado caso não haja um membro válido na lista.</param>
        /// <returns>Objeto da lista criada.</returns>
        public MultiFormListVO Create(string code, string name, decimal? emptyValue)
        {
            // The code is not checked for uniqueness. GetList returns the first match, so a later
            // list with the same code is never found by it.
            MultiFormListVO list = new MultiFormListVO();
            list.Code = code;
            list.Name = name;
            list.EmptyValue = emptyValue;

            Add(list);

            return list;
        }

        /// <summary>
        /// Obtém uma lista com base no código.
        /// </summary>
        /// <param name="listCode">Código da lista que deverá ser obtida.</param>
        /// <returns>Objeto da lista obtida.</returns>
        public MultiFormListVO GetList(string listCode)
        {
            foreach (MultiFormListVO list in this)
            {
                // Codes are compared with ==, which is ordinal and case-sensitive. Returns null
                // when no list has the code.
                if (list.Code == listCode)
                {
                    return list;
                }
            }

            return null;
        }
    }
}
