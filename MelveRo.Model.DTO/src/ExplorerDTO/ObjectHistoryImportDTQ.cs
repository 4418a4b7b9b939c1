using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    /// <summary>
    /// Import of a history entry: the entry is cloned as a new explorer object under the folder
    /// given by ObjectCode.
    /// </summary>
    public class ObjectHistoryImportDTQ:QueryDTO
    {      
        private ObjectHistoryDTO _objectHistory;
        /// <summary>
        /// Objeto que será clonado e criado na Explorer
        /// </summary>
        public ObjectHistoryDTO ObjectHistory
        {
            get { return _objectHistory; }
            set { _objectHistory = value; }
        }

        /// <summary>
        /// Nullable, so the target folder may be left unset.
        /// </summary>
        private Int64? _objectCode;
        /// <summary>
        /// Código da pasta que os objetos serão clonados e criados 
        /// </summary>
        public Int64? ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }
       
    }
}
