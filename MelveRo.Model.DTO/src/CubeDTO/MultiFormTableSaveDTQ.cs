/*
 * Carries a multi-form, one of its tables and an IsAllTabs switch for a save request.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MultiFormTableSaveDTQ : QueryDTO
    {
        MultiFormVO _multiForm;
        MultiFormTableVO _multiFormTable;
        bool _isAllTabs;

        public MultiFormVO MultiForm { get => _multiForm; set => _multiForm = value; }
        public MultiFormTableVO MultiFormTable { get => _multiFormTable; set => _multiFormTable = value; }
        public bool IsAllTabs { get => _isAllTabs; set => _isAllTabs = value; }
    }
}
