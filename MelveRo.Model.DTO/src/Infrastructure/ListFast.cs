using System.Collections.Generic;

namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    /// <summary>
    /// A list of ids handed between requests.
    /// </summary>
    public class ListFast<T> : List<T>
    {
    }
}
