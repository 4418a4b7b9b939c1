/*
 * Holds a list of code-tagged contexts, each with its own string values, and finds them by code.
 * Create appends a new context without checking for an existing one with the same code, so
 * duplicates can exist, and lookups then use the first one added.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    [System.Serializable]
    [DataContract]
    public class RoleTupleVO
    {
        [DataMember]
        public List<RoleTupleContextVO> Contexts { get; set; }


        public RoleTupleVO()
        {
            Contexts = new List<RoleTupleContextVO>();
        }

        public RoleTupleContextVO Create(string contextCode)
        {
            RoleTupleContextVO context = new RoleTupleContextVO();
            context.Code = contextCode;
            Contexts.Add(context);
            return context;
        }

        public List<string> GetContextCodes()
        {
            List<string> contexts = new List<string>();
            foreach (RoleTupleContextVO context in Contexts)
            {
                contexts.Add(context.Code);
            }
            return contexts;
        }

        /// <summary>
        /// Returns null rather than an empty list for an unknown code; the list returned is the
        /// stored one, so adding to it changes the tuple.
        /// </summary>
        public List<string> GetContextValues(string contextCode)
        {
            RoleTupleContextVO context = Contexts.Find(c => c.Code == contextCode);
            if (context == null)
                return null;
            return context.Values;
        }

        public bool HasContext(string contextCode)
        {
            RoleTupleContextVO context = Contexts.Find(c => c.Code == contextCode);
            return (context != null);
        }
    }
}
