/*
 * Query carrying a single string Id through a private backing field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetGetDTQ :QueryDTO
    {
        private string _id;
        public string Id { get => _id; set => _id = value; }
    }
}
