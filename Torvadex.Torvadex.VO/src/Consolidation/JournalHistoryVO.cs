/*
 * One history entry for a journal: its own Code, the JournalCode it refers to, its creation time,
 * the JournalActionType taken, the UserCode that took it, and a note.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class JournalHistoryVO
    {
        [DataMember()]
        public int Code { get; set; }
        [DataMember()]
        public int JournalCode { get; set; }
        [DataMember()]
        public System.DateTime Creation { get; set; }
        [DataMember()]
        public JournalActionType Action { get; set; }
        [DataMember()]
        public string UserCode { get; set; }
        [DataMember()]
        public string Note { get; set; }

        public JournalHistoryVO()
        {
        }
    }
}
