using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    /// <summary>
    /// Query for the history of one object.
    /// </summary>
    public class ObjectHistoryDTQ : QueryDTO
    {
        #region Atributos, Propriedades e Construtores

        private Int64 _objectCode;
        public Int64 ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        /// <summary>
        /// Caso true, retorna todas as colunas 
        /// Caso false, retorna somente as colunas principais.
        /// </summary>
        private bool _showAllColumns = true;
        /// <summary>
        /// Defaults to true, so every column comes back unless the caller turns it off.
        /// </summary>
        public bool ShowAllColumns
        {
            get { return _showAllColumns; }
            set { _showAllColumns = value; }
        }

        #endregion
    }
}
