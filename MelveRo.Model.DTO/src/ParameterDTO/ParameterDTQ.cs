/*
 * Describes a parameter lookup by code, with optional user and application codes and two bypass
 * flags.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class ParameterDTQ : QueryDTO
    {
        #region Public Properties
        public string Code { get; set; }
        public string Description { get; set; }
        public long? UserCode { get; set; }
        public long? ApplicationCode { get; set; }
        public bool AllowBypassNull { get; set; }
        public bool AllowBypassCache { get; set; }
        #endregion

        #region Static Methods
        /// <summary>
        /// Converts the incoming query with To, then sets the code and turns on AllowBypassNull;
        /// this method does not set AllowBypassCache.
        /// </summary>
        public static ParameterDTQ Create(QueryDTO query, string code)
        {
            var result = query.To<ParameterDTQ>();
            result.Code = code;
            result.AllowBypassNull = true;
            return result;

        }
        #endregion
    }
}
