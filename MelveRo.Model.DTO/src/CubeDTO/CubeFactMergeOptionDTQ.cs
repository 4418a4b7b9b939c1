/*
 * Carries an application code together with a fact update type and its identity string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;
using System;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeFactMergeOptionDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public FactUpdateType Type { get; set; }
        public string TypeIdentity { get; set; }

        /// <summary>
        /// Converts the given query with To, then sets the three fields on the result and returns
        /// it.
        /// </summary>
        public static CubeFactMergeOptionDTQ Create(QueryDTO query, int applicationCode, FactUpdateType type, string typeIdentity)
        {
            var data = query.To<CubeFactMergeOptionDTQ>();
            data.ApplicationCode = applicationCode;
            data.Type = type;
            data.TypeIdentity = typeIdentity;
            return data;
        }
    }
}
