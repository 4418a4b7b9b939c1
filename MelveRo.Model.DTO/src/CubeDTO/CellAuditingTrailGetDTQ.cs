/*
 * Query for a cell's audit trail with resolved objects: a cube cache keyed by integer, the cube, a
 * user list and one user, the cell's dimension details and an optional decimal cell value.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CellAuditingTrailGetDTQ : QueryDTO
    {
        public Dictionary<int, CubeVO> CubesCache { get; set; }        
        public CubeVO Cube { get; set; }
        public List<UserVO> Users { get; set; }
        public UserVO User { get; set; }
        public List<CellAuditingTrailDetailDTO> DimensionIds { get; set; }
        public decimal? CellValue { get; set; }
    }
}
