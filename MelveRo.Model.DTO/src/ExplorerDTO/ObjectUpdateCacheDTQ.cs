/*
 * Query with four flags that is built either from another query through the static Create or from
 * itself through Clone. Both paths first call the To conversion and then assign the flags, so any
 * flag value comes from the explicit assignments rather than from the conversion.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectUpdateCacheDTQ : QueryDTO
    {
        public bool Parent { get; set; }

        public bool Feature { get; set; }

        public bool Permission { get; set; }

        public bool FireAndForget { get; set; }

        /// <summary>
        /// Converts the given query with To and sets all four flags from the arguments, with
        /// fireAndForget defaulting to false when omitted.
        /// </summary>
        public static ObjectUpdateCacheDTQ Create(QueryDTO query, bool parent, bool feature, bool permission, bool fireAndForget = false)
        {
            var q = query.To<ObjectUpdateCacheDTQ>();

            q.Parent = parent;
            q.Feature = feature;
            q.Permission = permission;
            q.FireAndForget = fireAndForget;

            return q;
        }


        /// <summary>
        /// Converts this instance with To, copies Parent, Feature and Permission, and keeps
        /// FireAndForget only when disableFireAndForget is false; for example, FireAndForget true
        /// with Clone(true) gives false, while Clone() keeps true.
        /// </summary>
        public ObjectUpdateCacheDTQ Clone(bool disableFireAndForget = false)
        {
            var query = base.To<ObjectUpdateCacheDTQ>();

            query.Parent = this.Parent;
            query.Feature = this.Feature;
            query.Permission = this.Permission;

            if (disableFireAndForget)
                query.FireAndForget = false;
            else
                query.FireAndForget = this.FireAndForget;

            return query;
        }

    }
}
