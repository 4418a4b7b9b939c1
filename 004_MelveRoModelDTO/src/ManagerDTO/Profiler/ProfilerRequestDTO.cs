using System;

namespace MelveRo.Model.DTO.ManagerDTO.Profiler
{
    /// <summary>
    /// One request recorded by a profiler session; headers, bodies and data are filled as the
    /// session's Include flags ask.
    /// </summary>
    public class ProfilerRequestDTO
    {
        public string Url { get; set; }
        public string Method { get; set; }
        public int StatusCode { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string RequestHeaders { get; set; }
        public string RequestBody { get; set; }
        public string ResponseHeaders { get; set; }
        public string ResponseBody { get; set; }
        public string Data { get; set; }
    }
}
