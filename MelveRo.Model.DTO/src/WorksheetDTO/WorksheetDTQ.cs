/*
 * Wraps a WorksheetDTO of changes in a query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetDTQ : QueryDTO
    {
        private WorksheetDTO _changes;
        public WorksheetDTO Changes { get => _changes; set => _changes = value; }

        public DataFormWorksheetDTQ ToDataForm(DataFormDTO.DataFormDTO dataForm)
        {
            // To<DataFormWorksheetDTQ>() builds the query first. Changes and DataForm are then set
            // on it, sharing the same objects.
            var query = To<DataFormWorksheetDTQ>();
            query.Changes = Changes;
            query.DataForm = dataForm;

            return query;
        }
    }
}
