/*
 * Query gathering what inserting a calculated member into a form table needs: the cube, user,
 * table manager, form, table, calculated member, the table's dimension members and the dimension.
 * Create converts an existing query with To and assigns each argument to its property in parameter
 * order.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class InsertCalculatedMemberInFormTableDTQ : QueryDTO
    {
        #region Properties

        public CubeVO Cube { get; set; }
        public UserVO User { get; set; }
        public FormTableManagerVO Manager { get; set; }
        public FormVO Form { get; set; }
        public FormTableVO FormTable { get; set; }
        public MemberCalculatedVO MemberCalculated { get; set; }
        public FormTableDimensionMemberCollectionVO Members { get; set; }
        public DimensionVO Dimension { get; set; }

        #endregion

        #region Factory

        /// <summary>
        /// All eight arguments are required with no defaults, and null values are stored as given.
        /// </summary>
        public static InsertCalculatedMemberInFormTableDTQ Create(QueryDTO query, CubeVO cube, UserVO user, FormTableManagerVO manager, FormVO form, FormTableVO formTable, MemberCalculatedVO memberCalculated, FormTableDimensionMemberCollectionVO members, DimensionVO dimension)
        {
            InsertCalculatedMemberInFormTableDTQ command = query.To<InsertCalculatedMemberInFormTableDTQ>();

            command.Cube = cube;
            command.User = user;
            command.Manager = manager;
            command.Form = form;
            command.FormTable = formTable;
            command.MemberCalculated = memberCalculated;
            command.Members = members;
            command.Dimension = dimension;

            return command;
        }

        #endregion
    }
}
