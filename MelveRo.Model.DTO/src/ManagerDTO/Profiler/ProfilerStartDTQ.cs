/*
 * Request to start a profiler session. It carries a force flag, the creating and requesting user
 * codes, a connection id, and the same capture flags as ProfilerSessionDTO. Every flag defaults to
 * false, so nothing is captured unless it is set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Profiler
{
    //Torvadex@begin: Class
    public class ProfilerStartDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public bool IsForceStart { get; set; }

        public long UserCreateCode { get; set; }

        public long UserRequestCode { get; set; }

        public string ConnectionId { get; set; }

        public bool IncludeRequestHeaders { get; set; }
        
        public bool IncludeRequestBody { get; set; }
        
        public bool IncludeResponseHeaders { get; set; }
        
        public bool IncludeResponseBody { get; set; }

        public bool IncludeData { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
