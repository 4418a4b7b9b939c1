/*
 * Bundles the context for loading a multi-form's table: applications, an int-keyed cube cache, the
 * user list and current user, a table manager, the multi-form and a base form. Create converts the
 * incoming query through To and then assigns each argument without checks. Unlike the single-table
 * execution query, it carries no cube or form table of its own, only the multi-form and its base
 * form.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MultiFormTableOLAPLoadDTQ : QueryDTO
    {
        /// <summary>
        /// All reference properties default to null, so an instance built with new needs every
        /// value set before use.
        /// </summary>
        public List<ApplicationVO> Applications { get; set; } = null;
        public Dictionary<int, CubeVO> CubesCache { get; set; } = null;
        public List<UserVO> Users { get; set; } = null;
        public UserVO User { get; set; } = null;
        public FormTableManagerVO Manager { get; set; } = null;
        public MultiFormVO MultiForm { get; set; } = null;
        public FormVO FormBase { get; set; } = null;

        /// <summary>
        /// Arguments are stored in the order given. Nulls are kept.
        /// </summary>
        public static MultiFormTableOLAPLoadDTQ Create(QueryDTO query, List<ApplicationVO> applications, Dictionary<int, CubeVO> cubesCache, List<UserVO> users, UserVO user, FormTableManagerVO manager, MultiFormVO multiForm, FormVO formBase)
        {
            var o = query.To<MultiFormTableOLAPLoadDTQ>();
            o.Applications = applications;
            o.CubesCache = cubesCache;
            o.Users = users;
            o.User = user;
            o.Manager = manager;
            o.MultiForm = multiForm;
            o.FormBase = formBase;
            return o;
        }
    }
}
