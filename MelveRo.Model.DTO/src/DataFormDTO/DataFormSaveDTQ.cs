/*
 * Query object that carries the DataFormVO from the Torvadex forms namespace.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormSaveDTQ : QueryDTO
    {
        public DataFormVO DataForm { get; set; }
    }
}
