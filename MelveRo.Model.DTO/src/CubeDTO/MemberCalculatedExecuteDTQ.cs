/*
 * Bundles the context for one query step over a single form table: applications, a cube cache,
 * users, the target cube, user, manager, form and table, plus four independent execution switches.
 * Create starts from an existing QueryDTO turned into this type by its To method, then assigns
 * every argument as given. The four CreateFor helpers only forward to Create, and each turns on
 * exactly one switch. An instance built with new has only nulls and false until its properties are
 * set.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberCalculatedExecuteDTQ : QueryDTO
    {
        /// <summary>
        /// CubesCache is an int-keyed dictionary of cubes. Users is the user list, while User is
        /// the single user this step runs for.
        /// </summary>
        public List<ApplicationVO> Applications { get; set; } = null;
        public Dictionary<int, CubeVO> CubesCache { get; set; } = null;
        public List<UserVO> Users { get; set; } = null;
        public CubeVO Cube { get; set; } = null;
        public UserVO User { get; set; } = null;
        public FormTableManagerVO Manager { get; set; } = null;
        public FormVO Form { get; set; } = null;
        public FormTableVO FormTable { get; set; } = null;
        /// <summary>
        /// The four Execute switches are separate booleans, not an enum. Create accepts any mix of
        /// them, including all true or all false, and this type does not check them against each
        /// other.
        /// </summary>
        public bool ExecuteMembersCalculated { get; set; } = false;
        public bool ExecuteInMemory { get; set; } = false;
        public bool ExecuteAliveSpecial { get; set; } = false;
        public bool ExecuteAliveAggregation { get; set; } = false;

        /// <summary>
        /// The result is whatever query.To produces for this type, with each argument then written
        /// over it unchanged. Null arguments are stored as null, so consumers must handle them.
        /// </summary>
        public static MemberCalculatedExecuteDTQ Create(QueryDTO query, List<ApplicationVO> applications, Dictionary<int, CubeVO> cubesCache, List<UserVO> users, CubeVO cube, UserVO user, FormTableManagerVO manager, FormVO form, FormTableVO formTable, bool executeMembersCalculated, bool executeInMemory, bool executeAliveSpecial, bool executeAliveAggregation)
        {
            var o = query.To<MemberCalculatedExecuteDTQ>();
            o.Applications = applications;
            o.CubesCache = cubesCache;
            o.Users = users;
            o.Cube = cube;
            o.User = user;
            o.Manager = manager;
            o.Form = form;
            o.FormTable = formTable;
            o.ExecuteMembersCalculated = executeMembersCalculated;
            o.ExecuteInMemory = executeInMemory;
            o.ExecuteAliveSpecial = executeAliveSpecial;
            o.ExecuteAliveAggregation = executeAliveAggregation;
            return o;
        }
        public static MemberCalculatedExecuteDTQ CreateForInMemory(QueryDTO query, List<ApplicationVO> applications, Dictionary<int, CubeVO> cubesCache, List<UserVO> users, CubeVO cube, UserVO user, FormTableManagerVO manager, FormVO form, FormTableVO formTable)
        {
            // The trailing arguments false, true, false, false follow Create's order and turn on
            // only ExecuteInMemory.
            return Create(query, applications, cubesCache, users, cube, user, manager, form, formTable, false, true, false, false);
        }
        public static MemberCalculatedExecuteDTQ CreateForCalculatedMember(QueryDTO query, List<ApplicationVO> applications, Dictionary<int, CubeVO> cubesCache, List<UserVO> users, CubeVO cube, UserVO user, FormTableManagerVO manager, FormVO form, FormTableVO formTable)
        {
            // Only ExecuteMembersCalculated is true here: true, false, false, false.
            return Create(query, applications, cubesCache, users, cube, user, manager, form, formTable, true, false, false, false);
        }
        public static MemberCalculatedExecuteDTQ CreateForAliveSpecial(QueryDTO query, List<ApplicationVO> applications, Dictionary<int, CubeVO> cubesCache, List<UserVO> users, CubeVO cube, UserVO user, FormTableManagerVO manager, FormVO form, FormTableVO formTable)
        {
            // Only ExecuteAliveSpecial is true here. It is the third of the four switches.
            return Create(query, applications, cubesCache, users, cube, user, manager, form, formTable, false, false, true, false);
        }
        public static MemberCalculatedExecuteDTQ CreateForAliveAggregation(QueryDTO query, List<ApplicationVO> applications, Dictionary<int, CubeVO> cubesCache, List<UserVO> users, CubeVO cube, UserVO user, FormTableManagerVO manager, FormVO form, FormTableVO formTable)
        {
            // Only ExecuteAliveAggregation is true here. It is the last switch.
            return Create(query, applications, cubesCache, users, cube, user, manager, form, formTable, false, false, false, true);
        }
    }
}
