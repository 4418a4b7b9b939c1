/*
 * Holds the parameters for a member lookup: an application code, a dimension id, an optional
 * hierarchy code, and a switch for whether the lookup uses unique ids.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberGetDTQ : QueryDTO
    {
        long _applicationCode;
        string _dimensionId;
        /// <summary>
        /// The hierarchy code is nullable, so "not given" is kept distinct from zero.
        /// </summary>
        long? _hierarchyCode;
        bool _useUniqueId;

        public long ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
        public string DimensionID { get => _dimensionId; set => _dimensionId = value; }
        public long? HierarchyCode { get => _hierarchyCode; set => _hierarchyCode = value; }
        public bool UseUniqueId { get => _useUniqueId; set => _useUniqueId = value; }
    }
}
