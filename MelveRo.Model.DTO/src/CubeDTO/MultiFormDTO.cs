/*
 * Wraps a single MultiFormVO. It adds no behaviour of its own.
 */
using MelveRo.Infrastructure.Extension;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MultiFormDTO
    {
        MultiFormVO _multiForm;

        public MultiFormVO MultiForm { get => _multiForm; set => _multiForm = value; }
    }
}
