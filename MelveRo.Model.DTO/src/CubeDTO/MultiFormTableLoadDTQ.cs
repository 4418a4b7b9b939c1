/*
 * Carries a multi-form and an IsAllTabs switch for a table load. The switch defaults to false.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MultiFormTableLoadDTQ : QueryDTO
    {
        MultiFormVO _multiForm;
        bool _isAllTabs;

        public MultiFormVO MultiForm { get => _multiForm; set => _multiForm = value; }
        public bool IsAllTabs { get => _isAllTabs; set => _isAllTabs = value; }
    }
}
