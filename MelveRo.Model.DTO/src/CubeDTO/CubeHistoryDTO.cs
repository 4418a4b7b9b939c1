/*
 * Holds one cube history entry: its code, application, XML type and name, creation date and
 * optional invalidation date, creating user, and status name and code.
 */
using System;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeHistoryDTO
    {
        public long Code { get; set; }
        public int ApplicationCode { get; set; }
        public string ApplicationName { get; set; }
        public int CodeXMLType { get; set; }
        public string NameXML { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? InvalidatedDate { get; set; }
        public string CreatedcodUser { get; set; }
        public string CreatedNameUser { get; set; }
        public string StatusName { get; set; }
        public CubeStatusType StatusCode { get; set; }
    }
}
