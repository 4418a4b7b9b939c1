/*
 * Query carrying a dimension ID, its form table members and several role lists, built from an
 * existing query through the Create factory. The role lists separate allow, deny, read-allow,
 * write-deny and employee-transfer roles. A nested list of role lists and a ListFast of integers
 * cover dimension relationships.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplyRolesMembersDTQ : QueryDTO
    {
        public string DimensionID { get; set; }
        public FormTableDimensionMemberCollectionVO Members { get; set; }
        public List<RoleTorvadexVO> RolesAllow { get; set; }
        public List<RoleTorvadexVO> RolesDeny { get; set; }
        public List<List<RoleTorvadexVO>> RolesDimRelList { get; set; }
        public ListFast<int> RolesFastDimensionRelationship { get; set; }
        public List<RoleTorvadexVO> RolesTransfEmployee { get; set; }
        public List<RoleTorvadexVO> RolesAllowRead { get; set; }
        public List<RoleTorvadexVO> RolesDenyWrite { get; set; }

        /// <summary>
        /// Converts the query with To, then assigns each argument to the matching property. The
        /// List arguments are stored by reference, so later changes the caller makes to them show
        /// up in the DTQ. Null arguments are kept as null.
        /// </summary>
        public static ApplyRolesMembersDTQ Create(QueryDTO query, string dimensionID, FormTableDimensionMemberCollectionVO members, List<RoleTorvadexVO> rolesAllow, 
                List<RoleTorvadexVO> rolesDeny, List<List<RoleTorvadexVO>> rolesDimRelList, 
                ListFast<int> rolesFastDimensionRelationship, List<RoleTorvadexVO> rolesTransfEmployee, List<RoleTorvadexVO> rolesAllowRead, 
                List<RoleTorvadexVO> rolesDenyWrite)
        {
            var dto = query.To<ApplyRolesMembersDTQ>();
            dto.DimensionID = dimensionID;
            dto.Members = members;
            dto.RolesAllow = rolesAllow;
            dto.RolesDeny = rolesDeny;
            dto.RolesDimRelList = rolesDimRelList;
            dto.RolesFastDimensionRelationship = rolesFastDimensionRelationship;
            dto.RolesTransfEmployee = rolesTransfEmployee;
            dto.RolesAllowRead = rolesAllowRead;
            dto.RolesDenyWrite = rolesDenyWrite;
            return dto;
        }
    }
}
