/*
 * Records a profiler session: the creating and requesting users, the connection, start and end
 * times, and flags for which request, response and data parts to capture.
 */
using System;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Profiler
{
    //Torvadex@begin: Class
    public class ProfilerSessionDTO
    {
        //Torvadex@begin: Properties
        public int? Code { get; set; }

        public long UserCreateCode { get; set; }

        public long UserRequestCode { get; set; }

        public string ConnectionId { get; set; }

        public DateTime Start { get; set; }

        public DateTime? End { get; set; }

        public bool IncludeRequestHeaders { get; set; }
        
        public bool IncludeRequestBody { get; set; }
        
        public bool IncludeResponseHeaders { get; set; }
        
        public bool IncludeResponseBody { get; set; }
        
        public bool IncludeData { get; set; }
        
        /// <summary>
        /// True only when Code is set and End is not. A session without a Code counts as not
        /// running even when End is empty.
        /// </summary>
        public bool IsRunning => this.Code.HasValue ? !this.End.HasValue : false;
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
