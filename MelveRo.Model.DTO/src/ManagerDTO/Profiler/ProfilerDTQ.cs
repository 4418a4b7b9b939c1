using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Profiler
{
    //Torvadex@begin: Class
    public class ProfilerDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public int? SessionCode { get; set; }

        /// <summary>
        /// A null SessionCode leaves ConnectionId as the only thing that names the session.
        /// </summary>
        public string ConnectionId { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
