/*
 * Logged exception record holding a code, creation time, version, layer, user and user name, an
 * integer message code, and detail text.
 */
namespace MelveRo.Model.DTO.ManagerDTO.LogException
{
    public class LogExceptionVO
    {
        public long Code { get; set; }
        public DateTime Creation { get; set; }
        public string Version { get; set; }
        public string Layer { get; set; }
        public string User { get; set; }
        public int CodMessage { get; set; }
        public string Detail { get; set; }
        public string UserName { get; set; }
    }
}
