using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Profiler
{
    //Torvadex@begin: Class
    public class ProfilerSessionRequestAddDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public int SessionCode { get; set; }

        public ProfilerRequestDTO Request { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
