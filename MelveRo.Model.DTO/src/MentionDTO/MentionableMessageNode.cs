using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.MentionDTO
{
    public class MentionableMessageNode
    {
        /// <summary>
        /// Serialized as a snake_case string through the shared JSON options.
        /// </summary>
        public MentionableMessageNodeType Type { get; set; } // Node type, comes first for debugging readability
        public string Content { get; set; }
        public List<MentionableMessageNode> Children { get; set; }

        // Specific Node types properties
        public string ContentId { get; set; } // When Node Type == mention
        /// <summary>
        /// Trigger and ContentId are used only by mention nodes; ContentId must parse as a long to
        /// count as a user.
        /// </summary>
        public string Trigger { get; set; } // When node Type == mention
    }

}
