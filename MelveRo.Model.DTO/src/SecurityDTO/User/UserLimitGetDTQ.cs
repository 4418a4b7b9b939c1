using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para busca do número de usuários
    /// </summary>
    public class UserLimitGetDTQ : QueryDTO 
    {
    }
}
