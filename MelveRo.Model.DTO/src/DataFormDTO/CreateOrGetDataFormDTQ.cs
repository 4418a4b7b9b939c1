/*
 * Query naming a data table by string code, with an optional data form code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class CreateOrGetDataFormDTQ : QueryDTO
    {
        public string DataTableCode { get; set; }

        public long? DataFormCode { get; set; }
    }
}
