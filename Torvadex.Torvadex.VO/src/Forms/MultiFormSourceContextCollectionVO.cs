namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena a lista com os contextos das células do MultiForm
    /// </summary>
    [CollectionDataContract]
    public class MultiFormSourceContextCollectionVO : List<MultiFormSourceContextVO>
    {
        /// <summary>
        /// Cria um novo contexto com base na dimensão informada.
        /// </summary>
        /// <param name="dimensionCode">Código da Dimensão que será usada para criar o contexto.</param>
        /// <returns>Objeto de contexto criado.</returns>
        public MultiFormSourceContextVO Create(string dimensionCode)
        {
            // The dimension code becomes the context code. Duplicates are not checked.
            MultiFormSourceContextVO context = new MultiFormSourceContextVO();
            context.ContextCode = dimensionCode;

            this.Add(context);

            return context;
        }
    }
}
