using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Plumber
{
    //Torvadex@begin: Class
    public class CapsuleDTO : QueryDTO
    {
        //Torvadex@begin: Properties
        public string Message { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        public CapsuleDTO() { }

        /// <summary>
        /// The capsule is built from the incoming query through To, so it keeps that query's data,
        /// with Message set afterwards.
        /// </summary>
        public static CapsuleDTO Create(QueryDTO query, string message)
        {
            CapsuleDTO capsule = query.To<CapsuleDTO>();
            capsule.Message = message;
            return capsule;
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
