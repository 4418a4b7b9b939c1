using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    /// <summary>
    /// Query for one level or all levels of the object tree, with flags for folders, empty folders
    /// and objects.
    /// </summary>
    public class ObjectHierarchyGetDTQ : QueryDTO
    {
        #region Propriedades Públicas
        public ObjectType ObjectType { get; set; }
        /// <summary>
        /// Indica que será exibida todos os objetos do tipo filho, independente da relação de parentesco. 
        /// </summary> 
        /// <remarks> 
        ///     Ex. 
        ///         Pesquisar uma dimensão específica e retorna subdimensões dela.
        ///         Caso esta propriedade seja falsa o ObjectCode filtra a pesquisa pelo Parent dentro do Explorer.
        /// </remarks>
        public Boolean ShowAllLevels { get; set; }

        public Boolean ShowFolderEmpty { get; set; }

        public Boolean ShowFolders { get; set; }

        public Boolean ShowObjects { get; set; }

        /// <summary>
        /// Codes are strings here, unlike the Int64 codes used elsewhere, so callers must format
        /// them before matching.
        /// </summary>
        public List<String> ObjectsCode { get; set; }

        #endregion
    }
}
