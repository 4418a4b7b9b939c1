/*
 * Carries only the code of the mapping to delete, as a QueryDTO subclass with one field-backed
 * property.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.MappingDTO
{
    public partial class MappingDeleteDTQ : QueryDTO
    {
        #region Private Members
        private long _mappingCode;
        #endregion

        #region Public Properties
        public long MappingCode { get => _mappingCode; set => _mappingCode = value; }
        #endregion
    }
}
