/*
 * Carries a mapping code and a new name for a clone request, as a QueryDTO subclass whose
 * properties wrap private backing fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.MappingDTO
{
    public partial class MappingCloneDTQ : QueryDTO
    {
        #region Private Members
        private long _mappingCode;
        private string _name;
        #endregion

        #region Public Properties
        public long MappingCode { get => _mappingCode; set => _mappingCode = value; }
        public string Name { get => _name; set => _name = value; }
        #endregion
    }
}
