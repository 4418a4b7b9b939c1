/*
 * An edge between two process items, holding references to its source item and its destination
 * item.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessConnectionVO
    {
        public DataLoadProcessItemVO ItemSource { get; set; }
        public DataLoadProcessItemVO ItemDestination { get; set; }
    }
}
