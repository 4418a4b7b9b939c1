/*
 * Wraps a single table row in a QueryDTO-derived query; Row stays null until assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableRowUpdateDTQ : QueryDTO
    {
        private DataFormTableRowDTO _row = null;

        public DataFormTableRowDTO Row { get => _row; set => _row = value; }
    }
}
