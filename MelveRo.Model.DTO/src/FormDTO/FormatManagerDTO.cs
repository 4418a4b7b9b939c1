/*
 * Resolves format definitions for form members from one MultiFormSourceFormatVO, whose contexts
 * are found by code; the empty code is the global context. A member lookup first tries the
 * member's unique ID. The cube gives its dimension and member, and three contexts are searched in
 * turn: the dimension's, the caller's current one, then the global one. Within a context, items
 * are ranked by how closely they reference the member. If nothing is found and a dimension code is
 * given, only that dimension's context is searched by member ID. Answers are memoized per
 * instance, and Expression definitions resolve only from dictionaries registered earlier through
 * AddCacheExpression.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelveRo.Model.DTO.FormDTO
{
    /// <summary>
    /// Holds per-instance memo dictionaries, so an instance serves one cube and one format
    /// definition; no member here removes entries, and AddCacheExpression only replaces an item's
    /// dictionary.
    /// </summary>
    public class FormatManagerDTO
    {
        /// <summary>
        /// Maps member unique IDs to their dimension and member; set only by the constructor.
        /// </summary>
        private CubeVO Cube { get; set; }
        /// <summary>
        /// Source of every context and item searched here; set only by the constructor, which is
        /// why the cached type and subtype answers stay valid for the instance's life.
        /// </summary>
        private MultiFormSourceFormatVO Format { get; set; }
        /// <summary>
        /// Read from Format on every call, unlike HasItemsValue, which is read once.
        /// </summary>
        public bool HasItems { get => Format.HasItems; }
        /// <summary>
        /// Null until the first read of HasItemsValue stores Format.HasItemsValue; later reads
        /// return that stored value.
        /// </summary>
        private bool? _hasItemsValue;
        public bool HasItemsValue
        {
            get
            {
                if (!_hasItemsValue.HasValue)
                {
                    _hasItemsValue = Format.HasItemsValue;
                }
                return _hasItemsValue.Value;
            }
        }

        /// <summary>
        /// Format strings keyed both by unique-ID keys from GetFormatUniqueID and by four-part
        /// dimension/member-ID keys from GetFormatID; null results are stored as well.
        /// </summary>
        private readonly Dictionary<string, string> _cacheMemberUniqueID = new Dictionary<string, string>();
        /// <summary>
        /// Format.HasType answers keyed by the type's integer value, filled lazily by
        /// ContainsCache.
        /// </summary>
        private readonly Dictionary<int, bool> _cacheType = new Dictionary<Int32, bool>();
        /// <summary>
        /// Format.HasSubType answers keyed by the subtype's integer value; a null subtype arrives
        /// as value 0 through GetValueOrDefault.
        /// </summary>
        private readonly Dictionary<int, bool> _cacheSubType = new Dictionary<int, bool>();
        /// <summary>
        /// Per item, maps keys built by CreateKey to precomputed expression results; filled only by
        /// AddCacheExpression and read by CreateFormatExpression and
        /// GetCacheExpressionForLevelItem.
        /// </summary>
        private readonly Dictionary<MultiFormSourceFormatContextItemVO, Dictionary<string, string>> _cacheExpressions = new Dictionary<MultiFormSourceFormatContextItemVO, Dictionary<string, string>>();
        /// <summary>
        /// Masks by their expression string; the first mask added for an expression is the one
        /// kept.
        /// </summary>
        private readonly Dictionary<string, MultiFormSourceFormatMaskVO> _cacheMasks = new Dictionary<string, MultiFormSourceFormatMaskVO>();

        public FormatManagerDTO(CubeVO cube, MultiFormSourceFormatVO format)
        {
            Cube = cube;
            Format = format;
        }

        /// <summary>
        /// Passes a null subtype, leaving it to Items.GetItem how a missing subtype matches.
        /// </summary>
        public bool ContainsFormat(string contextCode, MultiFormSourceFormatContextItemType type)
        {
            return ContainsFormat(contextCode, type, null);
        }

        /// <summary>
        /// True when either subtype has an item; the second is checked only if the first gives
        /// false.
        /// </summary>
        public bool ContainsFormat(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType1, MultiFormSourceFormatContextItemSubType? subType2)
        {
            return ContainsFormat(contextCode, type, subType1) || ContainsFormat(contextCode, type, subType2);
        }

        /// <summary>
        /// Unlike GetFormat, there is no fallback to the global context and no filter on
        /// DefinitionType, so any item of the type counts.
        /// </summary>
        public bool ContainsFormat(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            if (Format == null)
            {
                return false;
            }

            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);
            
            if (context == null)
            {
                return false;
            }

            return context.Items.GetItem(type, subType) != null;
        }

        /// <summary>
        /// Null when no format is found, the text is empty, or Int32.TryParse fails: "12" gives 12,
        /// while "12.5" or a value beyond Int32.MaxValue gives null.
        /// </summary>
        public int? GetFormatAsInt(string dimensionCode, FormTableDimensionMemberDTO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null)
        {
            string format = GetFormat(dimensionCode, member, type, subType);

            if (string.IsNullOrEmpty(format))
            {
                return null;
            }

            Int32 value;
            if (Int32.TryParse(format, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The second subtype is tried only when the first yields null; an empty Definition counts
        /// as found, since ?? tests only for null.
        /// </summary>
        public string GetFormat(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType1, MultiFormSourceFormatContextItemSubType? subType2)
        {
            return GetFormat(contextCode, type, subType1) ?? GetFormat(contextCode, type, subType2);
        }

        /// <summary>
        /// Searches only Text definitions of the named context. A null subtype matches any subtype
        /// here. If the named context itself doesn't exist, null is returned without trying the
        /// global one.
        /// </summary>
        public string GetFormat(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null)
        {
            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);

            if (context == null)
            {
                return null;
            }

            MultiFormSourceFormatContextItemVO item = context.Items.Find(ci => ci.Type == type && (subType == null || ci.SubType == subType) && ci.DefinitionType == MultiFormSourceFormatContextItemObjectType.Text);

            if (item == null)
            {
                // The empty code is the global context, so this recursion stops after one level:
                // "DIM_A" with no match retries with "", and "" with no match returns null.
                if (!string.IsNullOrEmpty(contextCode))
                {
                    return GetFormat(string.Empty, type, subType);
                }
                else
                {
                    return null;
                }
            }

            return item.Definition;
        }

        /// <summary>
        /// Same first-then-second subtype rule as the context-code overload, with
        /// currentContextCode passed to both attempts.
        /// </summary>
        public string GetFormat(string dimensionCode, FormTableDimensionMemberDTO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType1, MultiFormSourceFormatContextItemSubType? subType2, string currentContextCode = null)
        {
            return GetFormat(dimensionCode, member, type, subType1, currentContextCode) ?? GetFormat(dimensionCode, member, type, subType2, currentContextCode);
        }

        /// <summary>
        /// Returns null at once when Format lacks the type or the subtype; a null subtype is
        /// checked as the enum's default value, so that value must be present too. Then member.Id
        /// is searched as a unique ID across contexts. Only if that fails and a dimension code is
        /// given is member.CubeId searched as a member ID in that dimension's context.
        /// </summary>
        public string GetFormat(string dimensionCode, FormTableDimensionMemberDTO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null, string currentContextCode = null)
        {
            if (!ContainsCache(subType.GetValueOrDefault())
             || !ContainsCache(type))
            {
                return null;
            }

            string format = GetFormatUniqueID(member.Id, type, subType, currentContextCode);

            if (format != null)
            {
                return format;
            }

            // Without a dimension code there is no context for the member-ID search.
            if (string.IsNullOrEmpty(dimensionCode))
            {
                return null;
            }

            return GetFormatID(dimensionCode, member.CubeId, type, subType);
        }

        /// <summary>
        /// Null results are cached too, so a miss is not recomputed. The key includes
        /// currentContextCode, so each context code is cached apart. Example: unique ID "m1", type
        /// cast to 3, no subtype and no context code give the key "m1_3_0_".
        /// </summary>
        public string GetFormatUniqueID(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null, string currentContextCode = null)
        {
            if (Format == null)
            {
                return null;
            }

            string key = CreateKeyMemberUniqueID(memberUniqueID, type, subType.GetValueOrDefault()) + "_" + currentContextCode;

            if (!_cacheMemberUniqueID.ContainsKey(key))
            {
                _cacheMemberUniqueID.Add(key, GetFormatUniqueIDInternal(memberUniqueID, type, subType, currentContextCode));
            }

            return _cacheMemberUniqueID[key];
        }

        /// <summary>
        /// The first non-null format wins, so an item in the member's own dimension context
        /// overrides one in the current or global context. When the cube returns no dimension for
        /// the unique ID, null is returned without searching any context.
        /// </summary>
        private string GetFormatUniqueIDInternal(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType, string currentContextCode = null)
        {
            if (Format == null)
            {
                return null;
            }

            DimensionVO dimension = Cube.getDimensionByMemberUniqueId(memberUniqueID);

            if (dimension == null)
            {
                return null;
            }

            string dimensionCode = dimension.getId();
            MemberVO member = dimension.getMemberByUniqueId(memberUniqueID, true);

            string format = GetFormatUniqueIDInternal(memberUniqueID, type, subType, dimensionCode, dimension, member);
            if (format != null)
            {
                return format;
            }

            format = GetFormatUniqueIDInternal(memberUniqueID, type, subType, currentContextCode, dimension, member);

            if (format != null)
            {
                return format;
            }

            // Contexte global

            format = GetFormatUniqueIDInternal(memberUniqueID, type, subType, string.Empty, dimension, member);

            if (format != null)
            {
                return format;
            }

            return null;
        }

        /// <summary>
        /// Here CreateFormat receives the real dimension and member, so Attribute and Expression
        /// definitions can resolve, unlike on the member-ID path.
        /// </summary>
        private string GetFormatUniqueIDInternal(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType, string contextCode, DimensionVO dimension, MemberVO member)
        {
            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);

            if (context == null)
            {
                return null;
            }

            List<MultiFormSourceFormatContextItemVO> items = context.Items.GetItems(type, subType);
            MultiFormSourceFormatContextItemVO item = GetFormatUniqueIDItemInternal(memberUniqueID, member, items);

            if (item == null)
            {
                return null;
            }

            return CreateFormat(dimension, member, item);
        }

        /// <summary>
        /// Precedence: a Text item matches every member without comparing anything. After it come
        /// MemberUniqueID, then MemberID, then the first Attribute whose value equals ReferenceValue
        /// (ordinal string compare), then Any. The ID and Attribute rules are skipped when the
        /// member couldn't be resolved.
        /// </summary>
        private MultiFormSourceFormatContextItemVO GetFormatUniqueIDItemInternal(string memberUniqueID, MemberVO member, List<MultiFormSourceFormatContextItemVO> items)
        {
            // Clé utilisateur
            MultiFormSourceFormatContextItemVO item = items.Find(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Text);

            if (item != null)
            {
                return item;
            }

            // UniqueID
            item = items.Find(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberUniqueID && i.Reference == memberUniqueID);

            if (item != null)
            {
                return item;
            }

            if (member != null)
            {
                // ID
                item = items.Find(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberID && i.Reference == member.getId());

                if (item != null)
                {
                    return item;
                }

                // Propriété
                foreach (MultiFormSourceFormatContextItemVO itemAttribute in items.FindAll(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Attribute))
                {
                    // A null property value matches only an item whose ReferenceValue is also
                    // null.
                    if (member.GetPropertyValue(itemAttribute.Reference) == itemAttribute.ReferenceValue)
                    {
                        return itemAttribute;
                    }
                }
            }

            // Tous les membres
            item = items.Find(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any);

            if (item != null)
            {
                return item;
            }

            return null;
        }

        /// <summary>
        /// Used by the member-ID path: only MemberID references, then Any, are considered; Text,
        /// unique-ID and Attribute references never match here.
        /// </summary>
        private MultiFormSourceFormatContextItemVO GetFormatIDItemInternal(string memberID, List<MultiFormSourceFormatContextItemVO> items)
        {
            // ID
            MultiFormSourceFormatContextItemVO item = items.Find(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberID && i.Reference == memberID);

            if (item != null)
            {
                return item;
            }

            // All
            item = items.Find(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any);

            if (item != null)
            {
                return item;
            }

            return null;
        }

        /// <summary>
        /// Shares _cacheMemberUniqueID with the unique-ID path but uses a four-part key with no
        /// context part: dimension "D", member "M", type 3 and subtype 0 give "D_M_3_0".
        /// </summary>
        private string GetFormatID(string dimensionCode, string memberID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            if (Format == null)
            {
                return null;
            }

            string key = CreateKeyMemberID(dimensionCode, memberID, type, subType.GetValueOrDefault());

            if (!_cacheMemberUniqueID.ContainsKey(key))
            {
                _cacheMemberUniqueID.Add(key, GetFormatIDInternal(dimensionCode, memberID, type, subType));
            }

            return _cacheMemberUniqueID[key];
        }

        /// <summary>
        /// The dimension code serves as the context code, so only that dimension's own context is
        /// searched; this path has no global fallback.
        /// </summary>
        private string GetFormatIDInternal(string dimensionCode, string memberID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            string format = GetFormatIDContextInternal(dimensionCode, memberID, type, subType);
            if (format != null)
            {
                return format;
            }

            return null;
        }

        private string GetFormatIDContextInternal(string contextCode, string code, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);

            if (context == null)
            {
                return null;
            }

            List<MultiFormSourceFormatContextItemVO> items = context.Items.GetItems(type, subType);
            MultiFormSourceFormatContextItemVO item = GetFormatIDItemInternal(code, items);

            if (item == null)
            {
                return null;
            }

            // Without a dimension and member, Attribute and Expression definitions resolve to null.
            // Only Text and Undefined items give a format on this path.
            return CreateFormat(null, null, item);
        }

        /// <summary>
        /// Follows the same path as GetFormat by member and fills the same caches, but takes the
        /// dimension code from member.Dimension. When that is null it returns false instead of
        /// trying the member-ID path.
        /// </summary>
        public bool HasFormat(FormTableDimensionMemberVO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null, string currentContextCode = null)
        {
            if (!ContainsCache(subType.GetValueOrDefault())
             || !ContainsCache(type))
            {
                return false;
            }

            if (GetFormatUniqueID(member.Id, type, subType, currentContextCode) != null)
            {
                return true;
            }

            if (member.Dimension == null)
            {
                return false;
            }

            return GetFormatID(member.Dimension.Id, member.CubeId, type, subType) != null;
        }

        /// <summary>
        /// Type and subtype are written as integers; GetFormatUniqueID appends the context code
        /// after a further underscore.
        /// </summary>
        private string CreateKeyMemberUniqueID(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType subType)
        {
            return string.Format("{0}_{1}_{2}", memberUniqueID, (Int32)type, (Int32)subType);
        }

        private string CreateKeyMemberID(string dimensionCode, string memberID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType subType)
        {
            return string.Format("{0}_{1}_{2}_{3}", dimensionCode, memberID, (Int32)type, (Int32)subType);
        }

        /// <summary>
        /// Format.HasType is asked once per type value, and the stored answer is reused for every
        /// later GetFormat or HasFormat call.
        /// </summary>
        private bool ContainsCache(MultiFormSourceFormatContextItemType type)
        {
            if (!_cacheType.ContainsKey((Int32)type))
            {
                _cacheType.Add((Int32)type, ContainsCacheInternal(type));
            }

            return _cacheType[(Int32)type];
        }

        /// <summary>
        /// A null Format makes every type absent, so GetFormat and HasFormat return early.
        /// </summary>
        private bool ContainsCacheInternal(MultiFormSourceFormatContextItemType type)
        {
            return Format != null && Format.HasType(type);
        }

        private bool ContainsCache(MultiFormSourceFormatContextItemSubType subType)
        {
            if (!_cacheSubType.ContainsKey((Int32)subType))
            {
                _cacheSubType.Add((Int32)subType, ContainsCacheInternal(subType));
            }
            return _cacheSubType[(Int32)subType];
        }

        private bool ContainsCacheInternal(MultiFormSourceFormatContextItemSubType subType)
        {
            return Format != null && Format.HasSubType(subType);
        }

        /// <summary>
        /// Builds, through CreateKey, the same keys CreateFormatExpression looks up, one per member
        /// of the dimension named by the context code. The global context or an unknown dimension
        /// gives an empty list, and null keys are dropped. Only Text and Attribute items are
        /// deduplicated: three members sharing the attribute value "EUR" give a single "EUR", and a
        /// Text item collapses to one ReferenceValue.
        /// </summary>
        public List<string> CreateKeys(CubeVO cube, MultiFormSourceFormatContextVO context, MultiFormSourceFormatContextItemVO item)
        {
            List<string> keys = new List<string>();
            bool canKeyDuplicate = CanKeyDuplicate(item);
            DimensionVO dimension = string.IsNullOrEmpty(context.ContextCode) ? null : cube.GetDimensionById(context.ContextCode);

            if (dimension == null)
            {
                return keys;
            }

            // Members are keyed in MembersAll enumeration order, so the returned list keeps that
            // order.
            foreach (MemberVO member in dimension.MembersAll)
            {
                string key = CreateKey(dimension, member, item);

                if (key != null)
                {
                    // When CanKeyDuplicate is true, a key already collected is skipped; the check
                    // is a linear List.Contains scan.
                    if (!canKeyDuplicate || !keys.Contains(key))
                    {
                        keys.Add(key);
                    }
                }
            }

            return keys;
        }

        /// <summary>
        /// Text keys repeat for every member, and Attribute keys repeat whenever members share a
        /// value, which is why these two kinds are the ones deduplicated.
        /// </summary>
        public bool CanKeyDuplicate(MultiFormSourceFormatContextItemVO item)
        {
            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Text)
            {
                return true;
            }

            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Attribute)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Text items ignore the member. An Any item yields the member ID, or an empty string when
        /// there is no member. Any other unmatched case yields null.
        /// </summary>
        public string CreateKey(DimensionVO dimension, MemberVO member, MultiFormSourceFormatContextItemVO item)
        {
            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Text)
            {
                return item.ReferenceValue;
            }

            // The key is generated from the member and dimension, so CreateKeys and
            // CreateFormatExpression produce the same string for the same member.
            if (member != null && item.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberUniqueID)
            {
                return member.GenerateUniqueId(dimension);
            }

            if (member != null && item.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberID)
            {
                return member.getId();
            }

            // A null property value becomes a null key, which CreateKeys drops and
            // CreateFormatExpression answers with null.
            if (member != null && item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Attribute)
            {
                return member.GetPropertyValue(item.Reference);
            }

            // The Any case with a member is tested first, so the empty-string key arises only when
            // member is null.
            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any && member != null)
            {
                return member.getId();
            }

            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any)
            {
                return string.Empty;
            }

            return null;
        }

        /// <summary>
        /// An Undefined item yields the enum name "Undefined" instead of a definition, so a match
        /// still shows as non-null. Unknown definition types give null.
        /// </summary>
        private string CreateFormat(DimensionVO dimension, MemberVO member, MultiFormSourceFormatContextItemVO item)
        {
            if (item.DefinitionType == MultiFormSourceFormatContextItemObjectType.Text)
            {
                return item.Definition;
            }

            if (item.DefinitionType == MultiFormSourceFormatContextItemObjectType.Undefined)
            {
                return item.DefinitionType.ToString();
            }

            if (item.DefinitionType == MultiFormSourceFormatContextItemObjectType.Attribute)
            {
                //La propriete c'etait l'attribut, c'est l'attribut généralement
                return CreateFormatAttribute(dimension, member, item.Definition);
            }

            if (item.DefinitionType == MultiFormSourceFormatContextItemObjectType.Expression)
            {
                return CreateFormatExpression(dimension, member, item);
            }

            return null;
        }

        /// <summary>
        /// The definition is tried as an attribute ID, then as an attribute name, and the property
        /// is read by the resolved attribute's ID. So a definition given as a name reaches the same
        /// value as one given as an ID.
        /// </summary>
        private string CreateFormatAttribute(DimensionVO dimension, MemberVO member, string definition)
        {
            if (dimension == null || member == null)
            {
                return null;
            }

            AttributeVO attribute = dimension.GetAttributeById(definition);

            if (attribute == null)
            {
                attribute = dimension.GetAttributeByName(definition);
            }

            if (attribute == null)
            {
                return null;
            }

            return member.GetPropertyValue(attribute.getId());
        }

        /// <summary>
        /// A MemberID item for member "M1" reads entry "M1" from the item's dictionary. A missing
        /// dictionary, a null key or an absent entry each give null.
        /// </summary>
        private string CreateFormatExpression(DimensionVO dimension, MemberVO member, MultiFormSourceFormatContextItemVO item)
        {
            if (dimension == null || member == null)
            {
                return null;
            }

            if (!_cacheExpressions.ContainsKey(item))
            {
                return null;
            }

            Dictionary<string, string> dic = _cacheExpressions[item];
            string key = CreateKey(dimension, member, item);

            if (key == null)
            {
                return null;
            }

            if (dic.ContainsKey(key))
            {
                return dic[key];
            }

            return null;
        }

        /// <summary>
        /// Replaces any dictionary already stored for the item. Formats already memoized in
        /// _cacheMemberUniqueID are not cleared, so a lookup made before this call keeps its
        /// earlier result.
        /// </summary>
        public void AddCacheExpression(MultiFormSourceFormatContextItemVO item, Dictionary<string, string> dictionary)
        {
            if (_cacheExpressions.ContainsKey(item))
            {
                _cacheExpressions[item] = dictionary;
            }
            else
            {
                _cacheExpressions.Add(item, dictionary);
            }
        }

        /// <summary>
        /// With several Level items cached, the dictionary does not define which one is
        /// returned. The empty dictionary returned on a miss is new each time, so writes to it are
        /// not kept.
        /// </summary>
        public Dictionary<string, string> GetCacheExpressionForLevelItem()
        {
            MultiFormSourceFormatContextItemVO item = _cacheExpressions.Keys.FirstOrDefault(c => c.SubType == MultiFormSourceFormatContextItemSubType.Level);

            if (item != null)
            {
                return _cacheExpressions[item];
            }

            return new Dictionary<string, string>();
        }

        /// <summary>
        /// A later mask for an expression already present is ignored rather than stored; a null
        /// expression makes the dictionary throw ArgumentNullException.
        /// </summary>
        public void AddCacheMask(string maskExpression, MultiFormSourceFormatMaskVO mask)
        {
            if (!_cacheMasks.ContainsKey(maskExpression))
            {
                _cacheMasks.Add(maskExpression, mask);
            }
        }

        /// <summary>
        /// Null when no mask was added for the expression.
        /// </summary>
        public MultiFormSourceFormatMaskVO GetCacheMask(string maskExpression)
        {
            if (_cacheMasks.ContainsKey(maskExpression))
            {
                return _cacheMasks[maskExpression];
            }

            return null;
        }
    }
}
