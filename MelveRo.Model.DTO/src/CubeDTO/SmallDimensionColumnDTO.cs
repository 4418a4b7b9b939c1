/*
 * Describes one dimension column by its string code, its name and a DataTableColumnType.
 */
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class SmallDimensionColumnDTO
    {
        #region [ Propriedades ]
        public string Code { get; set; }
        public string Name { get; set; }
        public DataTableColumnType Type { get; set; }
        #endregion
    }
}
