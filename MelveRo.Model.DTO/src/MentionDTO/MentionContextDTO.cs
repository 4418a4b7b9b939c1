/*
 * Turns mention context into flat string pairs: the abstract base requires ToDictionary, and the
 * form variant fills three fixed keys.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveRo.Model.DTO.MentionDTO
{
    public abstract class MentionContextDTO
    {
        public abstract Dictionary<string, string> ToDictionary();
    }

    public class MentionFormContextDTO: MentionContextDTO
    {
        public string Operation { get; set; }
        
        public string PagesValues { get; set; }
        
        public Dictionary<string, string> CellUniqueContext { get; set; }
        
        /// <summary>
        /// CellUniqueContext must be set, because Select runs on it directly; {"row":"3","col":"B"}
        /// becomes "row=3;col=B".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new()
            {
                { "Operation", Operation },
                { "PagesValues", PagesValues },
                { "CellUniqueContext", string.Join(";", CellUniqueContext.Select(entry => entry.Key + "=" + entry.Value).ToArray()) },
            };
        }
    }
}
