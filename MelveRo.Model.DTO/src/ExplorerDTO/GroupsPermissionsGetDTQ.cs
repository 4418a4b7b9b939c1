/*
 * Query carrying the group codes whose permissions are requested; the list starts null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class GroupsPermissionsGetDTQ : QueryDTO
    {
        public List<int> GroupCodes { get; set; }
    }
}
