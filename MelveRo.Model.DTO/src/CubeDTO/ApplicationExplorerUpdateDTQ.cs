/*
 * Query carrying an application's long code together with a new name and description; both strings
 * are left null if the caller does not set them.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationExplorerUpdateDTQ : QueryDTO
    {
        private long _applicationCode;
        private string _name;
        private string _description;

        public long ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
        public string Name { get => _name; set => _name = value; }
        public string Description { get => _description; set => _description = value; }
    }
}
