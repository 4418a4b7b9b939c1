/*
 * Serializable format definition made of a collection of contexts, each holding items. The Has*
 * methods scan every item of every context and return true on the first match, and Clone builds a
 * new object over Contexts.Clone().
 */
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [DataContract]
    public class MultiFormSourceFormatVO
    {
        [DataMember]
        public MultiFormSourceFormatContextCollectionVO Contexts { get; set; }

        public bool HasItems
        {
            get
            {
                return Contexts.HasItems;
            }
        }

        public bool HasItemsValue
        {
            get
            {
                return Contexts.HasItemsValue;
            }
        }

        /// <summary>
        /// Starts with an empty context collection so that HasItems and the Has* scans have a
        /// collection to read.
        /// </summary>
        public MultiFormSourceFormatVO()
        {
            Contexts = new MultiFormSourceFormatContextCollectionVO();
        }

        public MultiFormSourceFormatVO Clone()
        {
            return new MultiFormSourceFormatVO()
            {
                Contexts = Contexts.Clone()
            };
        }

        /// <summary>
        /// Linear scan that stops at the first matching item; the manager caches the HasType and
        /// HasSubType results, so those scans run once per value.
        /// </summary>
        public bool HasDefinitionType(MultiFormSourceFormatContextItemObjectType definitionType)
        {
            foreach (var context in Contexts)
            {
                foreach (var item in context.Items)
                {                   
                    if (item.DefinitionType == definitionType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool HasType(MultiFormSourceFormatContextItemType type)
        {
            foreach (var context in Contexts)
            {
                foreach (var item in context.Items)
                {
                    if (item.Type == type)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool HasSubType(MultiFormSourceFormatContextItemSubType subType)
        {
            foreach (var context in Contexts)
            {
                foreach (var item in context.Items)
                {
                    if (item.SubType == subType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
