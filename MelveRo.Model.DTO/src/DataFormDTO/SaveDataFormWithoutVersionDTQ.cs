/*
 * Two query DTOs for saving a data form. SaveDataFormWithoutVersionAndPathDTQ exposes DataForm as
 * read-only and fills it through SetDataForm, which stores a DataFormVO as given or converts a
 * DataFormDTO with DataFormVO.From. SaveDataFormWithoutVersionDTQ offers DataForm and FullName as
 * plain settable properties.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.ExplorerDTO;
namespace MelveRo.Model.DTO.DataFormDTO
{
    public class SaveDataFormWithoutVersionAndPathDTQ : QueryDTO
    {
        public int? ExplorerObjectCode { get; set; }
        public DataFormVO DataForm { get; private set; }
        public ObjectExplorerViewType? ExplorerViewType { get; set; }

        public void SetDataForm(DataFormVO dataForm)
        {
            this.DataForm = dataForm;
        }
        public void SetDataForm(DataFormDTO dataForm)
        {
            this.DataForm = DataFormVO.From(dataForm);
        }
    }
    public class SaveDataFormWithoutVersionDTQ : QueryDTO
    {
        public DataFormVO DataForm { get; set; }
        public string FullName { get; set; }
    }
}
