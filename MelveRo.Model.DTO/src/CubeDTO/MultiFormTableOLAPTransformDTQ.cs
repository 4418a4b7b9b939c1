/*
 * Carries a multi-form table together with row and column offsets and a Notes switch.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MultiFormTableOLAPTransformDTQ : QueryDTO
    {
        public MultiFormTableVO MultiFormTable { get; set; } = null;
        public int OffsetRows { get; set; } = 0;
        public int OffsetColumns { get; set; } = 0;
        public bool Notes { get; set; } = false;

        /// <summary>
        /// The offsets default to 0 and notes defaults to false. For example, Create(q, t, 2, 3)
        /// stores offsets 2 and 3 with Notes off. Negative offsets are not rejected.
        /// </summary>
        public static MultiFormTableOLAPTransformDTQ Create(QueryDTO query, MultiFormTableVO multiFormTable, int offsetRows, int offsetColumns, bool notes = false)
        {
            var o = query.To<MultiFormTableOLAPTransformDTQ>();
            o.MultiFormTable = multiFormTable;
            o.OffsetRows = offsetRows;
            o.OffsetColumns = offsetColumns;
            o.Notes = notes;
            return o;
        }
    }
}
