/*
 * Query that selects by application code and dimension ID. Each value sits behind a property over
 * a private backing field with no validation.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class HierarchyGetDTQ : QueryDTO
    {
        #region Propriedades

        private long _applicationCode;

        public long ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        /// <summary>
        /// The dimension ID stays null until it is assigned.
        /// </summary>
        private string _dimensionId;

        public string DimensionID
        {
            get { return _dimensionId; }
            set { _dimensionId = value; }
        }

        #endregion
    }
}
