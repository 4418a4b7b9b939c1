/*
 * Query object that carries a single data form.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormPopulateEmptyColumnsDTQ : QueryDTO
    {
        public DataFormDTO DataForm { get; set; }
    }
}
