/*
 * Resolves format definitions for form cells, table nodes and dimension members from one format
 * object whose items are grouped into contexts keyed by code. Lookups go from the most specific
 * match to the broadest. On the member side the order is unique ID, then member ID, then attribute
 * value, then any-member items. On the context side it runs from a dimension's own context down to
 * the empty-code global context. Every member-based lookup first passes type and subtype gates,
 * which remember whether any item in the format has that type or subtype, and results are memoized
 * per key, nulls included, for the life of the manager. Expression definitions are read from
 * dictionaries that a caller must register with AddCacheExpression first, and parsed masks are
 * kept by their expression text.
 */
using Torvadex.Torvadex.VO.Administration;
using System.Linq;
using System.Collections.Generic;
using System;

namespace Torvadex.Torvadex.VO.Forms
{
    public class MultiFormSourceFormatManagerVO
    {
        /// <summary>
        /// Used only to find the dimension and member behind a member unique ID.
        /// </summary>
        private CubeVO Cube { get; set; }
        private MultiFormSourceFormatVO Format { get; set; }
        public bool HasItems
        {
            get
            {
                return Format.HasItems;
            }
        }

        /// <summary>
        /// Nullable so an unread value can be told apart from a cached false; it is filled on the
        /// first read and never refreshed, so later changes to Format are not seen.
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
        /// Memo of resolved definitions shared by GetFormatUniqueID and GetFormatID. The key shapes
        /// differ: unique ID, type, subtype and context code on one side, and dimension code,
        /// member ID, type and subtype on the other. Null results are stored too, so a miss is not
        /// recomputed.
        /// </summary>
        private Dictionary<string, string> _cacheMemberUniqueID = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by the integer value of the item type; true when any item in any context of Format
        /// has that type.
        /// </summary>
        private Dictionary<int, bool> _cacheType = new Dictionary<int, bool>();
        /// <summary>
        /// Same as _cacheType, for subtypes.
        /// </summary>
        private Dictionary<int, bool> _cacheSubType = new Dictionary<int, bool>();
        /// <summary>
        /// Per-item map from a member key, as built by CreateKey, to the evaluated expression text;
        /// read by CreateFormatExpression.
        /// </summary>
        private Dictionary<MultiFormSourceFormatContextItemVO, Dictionary<string, string>> _cacheExpressions = new Dictionary<MultiFormSourceFormatContextItemVO, Dictionary<string, string>>();
        /// <summary>
        /// Parsed masks keyed by their mask expression text; the first registration wins.
        /// </summary>
        private Dictionary<string, MultiFormSourceFormatMaskVO> _cacheMasks = new Dictionary<string, MultiFormSourceFormatMaskVO>();

        public MultiFormSourceFormatManagerVO(CubeVO cube, MultiFormSourceFormatVO format)
        {
            Cube = cube;
            Format = format;
        }

        public bool ContainsFormat(string contextCode, MultiFormSourceFormatContextItemType type)
        {
            return ContainsFormat(contextCode, type, null);
        }

        /// <summary>
        /// True when either subtype has an item in the context; each subtype is checked on its own,
        /// and a null in either slot is passed through as is.
        /// </summary>
        public bool ContainsFormat(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType1, MultiFormSourceFormatContextItemSubType? subType2)
        {
            return ContainsFormat(contextCode, type, subType1) || ContainsFormat(contextCode, type, subType2);
        }

        /// <summary>
        /// Returns false when there is no Format or no context with that code; unlike GetFormat by
        /// context code, it does not fall back to the global context.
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
        /// Example: a definition "12" gives 12, while "12px", an empty string or no match gives
        /// null.
        /// </summary>
        public int? GetFormatAsInt(FormTableDimensionMemberVO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null)
        {
            string definition = GetFormat(member, type, subType);
            if (string.IsNullOrEmpty(definition))
            {
                return null;
            }
            int value;
            if (int.TryParse(definition, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// subType1 wins; subType2 is tried only when the first lookup, including its fallback to
        /// the global context, gives null.
        /// </summary>
        public string GetFormat(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType1, MultiFormSourceFormatContextItemSubType? subType2)
        {
            return GetFormat(contextCode, type, subType1) ?? GetFormat(contextCode, type, subType2);
        }

        /// <summary>
        /// Only items whose definition is plain text count here, so attribute and expression
        /// definitions are never evaluated on this path.
        /// </summary>
        public string GetFormat(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null)
        {
            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);
            if (context == null)
            {
                return null;
            }
            MultiFormSourceFormatContextItemVO item = context.Items.Find(ci =>
                ci.Type == type &&
                (subType == null || ci.SubType == subType.Value) &&
                (ci.DefinitionType == MultiFormSourceFormatContextItemObjectType.Text));
            // When the context exists but has no matching item, the lookup is retried once in the
            // global context; a missing context returns null at once, with no fallback.
            if (item == null)
            {
                // The empty-code check stops the recursion after one step.
                if (!string.IsNullOrEmpty(contextCode))
                {
                    return GetFormat(string.Empty, type, subType);
                }
                return null;
            }
            return item.Definition;
        }

        /// <summary>
        /// Order of precedence: row members, then column members, then the ROWS context, then the
        /// COLUMNS context, and last the global context; the first non-null definition wins.
        /// </summary>
        public string GetFormat(FormTableCellVO cell, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null)
        {
            // A null subType is tested as the enum's default value, so this gate passes only when
            // some item carries that default subtype.
            if (!ContainsCache(subType.GetValueOrDefault())) return null;
            if (!ContainsCache(type)) return null;
            string definition = null;

            definition = GetFormatSpecific(cell.RowMembers, type, subType);
            if (definition != null)
            {
                return definition;
            }

            definition = GetFormatSpecific(cell.ColumnMembers, type, subType);
            if (definition != null)
            {
                return definition;
            }

            // GetFormatInContext has no global fallback, so a miss in ROWS moves on to COLUMNS
            // instead of jumping straight to the global context.
            definition = GetFormatInContext(MultiFormSourceFormatContextVO.ROWS, type, subType);
            if (definition != null)
            {
                return definition;
            }

            // GetFormat by context code already falls back to the global context, so the last step
            // below adds a new search only when the COLUMNS context itself is missing.
            definition = GetFormat(MultiFormSourceFormatContextVO.COLUMNS, type, subType);
            if (definition != null)
            {
                return definition;
            }

            return GetFormat(string.Empty, type, subType);
        }

        /// <summary>
        /// Text-definition match in one context only, with no fallback to the global context.
        /// </summary>
        private string GetFormatInContext(string contextCode, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);
            if (context == null)
            {
                return null;
            }
            MultiFormSourceFormatContextItemVO item = context.Items.Find(ci =>
                ci.Type == type &&
                (subType == null || ci.SubType == subType.Value) &&
                (ci.DefinitionType == MultiFormSourceFormatContextItemObjectType.Text));
            return item == null ? null : item.Definition;
        }

        /// <summary>
        /// Members are tried in collection order and the first one that yields a definition wins;
        /// each member's own dimension ID serves as its current context code, or null when the
        /// member has no dimension.
        /// </summary>
        private string GetFormatSpecific(FormTableDimensionMemberCollectionVO members, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null)
        {
            if (members == null)
            {
                return null;
            }

            if (!ContainsCache(subType.GetValueOrDefault())) return null;
            if (!ContainsCache(type)) return null;

            foreach (FormTableDimensionMemberVO member in members)
            {
                string definition = GetFormat(member, type, subType, member.Dimension == null ? null : member.Dimension.Id);
                if (definition != null)
                {
                    return definition;
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves through the node's member; the gates run here first, so a format without the
        /// type or subtype returns before the member is touched.
        /// </summary>
        public string GetFormat(FormTableNodeVO node, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null, string currentContextCode = null)
        {
            if (!ContainsCache(subType.GetValueOrDefault())) return null;
            if (!ContainsCache(type)) return null;

            return GetFormat(node.Member, type, subType, currentContextCode);
        }

        /// <summary>
        /// Tries subType1 and then subType2, each through the full member lookup below.
        /// </summary>
        public string GetFormat(FormTableDimensionMemberVO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType1, MultiFormSourceFormatContextItemSubType? subType2, string currentContextCode = null)
        {
            return GetFormat(member, type, subType1, currentContextCode) ?? GetFormat(member, type, subType2, currentContextCode);
        }

        /// <summary>
        /// Looks first by member Id through the unique-ID path, then by the member's dimension
        /// through GetFormatID, which receives member.CubeId as its member ID argument.
        /// </summary>
        public string GetFormat(FormTableDimensionMemberVO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null, string currentContextCode = null)
        {
            if (!ContainsCache(subType.GetValueOrDefault())) return null;
            if (!ContainsCache(type)) return null;

            string definition = GetFormatUniqueID(member.Id, type, subType, currentContextCode);
            if (definition != null)
            {
                return definition;
            }
            
            // A member without a dimension has no dimension-level context to search.
            if (member.Dimension == null)
            {
                return null;
            }
            return GetFormatID(member.Dimension.Id, member.CubeId, type, subType);
        }

        /// <summary>
        /// The cache key includes currentContextCode, so each context code is cached apart.
        /// </summary>
        public string GetFormatUniqueID(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null, string currentContextCode = null)
        {
            if (Format == null)
            {
                return null;
            }
            // Example: unique ID "m1", a type whose integer value is 2, a null subtype and context
            // code "D1" give the key "m1_2_0_D1"; a null context code leaves the key ending in
            // "_".
            string key = CreateKeyMemberUniqueID(memberUniqueID, type, subType.GetValueOrDefault()) + "_" + currentContextCode;
            // The result is computed once per key and kept even when it is null.
            if (!_cacheMemberUniqueID.ContainsKey(key))
            {
                _cacheMemberUniqueID.Add(key, GetFormatUniqueIDInternal(memberUniqueID, type, subType, currentContextCode));
            }
            return _cacheMemberUniqueID[key];
        }

        /// <summary>
        /// Resolves the member's dimension from the cube, then searches three contexts in order:
        /// the one whose code equals the dimension ID, then currentContextCode, then the global
        /// empty-code context.
        /// </summary>
        private string GetFormatUniqueIDInternal(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType, string currentContextCode = null)
        {
            if (Format == null)
            {
                return null;
            }
            DimensionVO dimension = Cube.getDimensionByMemberUniqueId(memberUniqueID);
            // A unique ID that the cube places in no dimension gives null before any context is
            // read.
            if (dimension == null)
            {
                return null;
            }
            string dimensionId = dimension.getId();
            // The item selection below handles a null member by skipping the member-ID and
            // attribute matches.
            MemberVO member = dimension.getMemberByUniqueId(memberUniqueID, true);

            string definition = GetFormatUniqueIDInternal(memberUniqueID, type, subType, dimensionId, dimension, member);
            if (definition != null)
            {
                return definition;
            }

            definition = GetFormatUniqueIDInternal(memberUniqueID, type, subType, currentContextCode, dimension, member);
            if (definition != null)
            {
                return definition;
            }

            definition = GetFormatUniqueIDInternal(memberUniqueID, type, subType, string.Empty, dimension, member);
            if (definition != null)
            {
                return definition;
            }
            return null;
        }

        /// <summary>
        /// Narrows one context to items of the type and subtype, picks the best match for the
        /// member and renders its definition with the dimension and member, so attribute and
        /// expression definitions can be evaluated here.
        /// </summary>
        private string GetFormatUniqueIDInternal(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType, string contextCode, DimensionVO dimension, MemberVO member)
        {
            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);
            if (context == null)
            {
                return null;
            }
            var items = context.Items.GetItems(type, subType);
            MultiFormSourceFormatContextItemVO item = GetFormatUniqueIDItemInternal(memberUniqueID, member, items);
            if (item == null)
            {
                return null;
            }
            return CreateFormat(dimension, member, item);
        }

        /// <summary>
        /// Priority runs as follows: a Text reference item matches every member, then an exact
        /// unique-ID match, then a member-ID match, then the first attribute item whose Reference
        /// property on the member equals ReferenceValue, and last an Any item. Within each tier the
        /// first item in list order wins.
        /// </summary>
        private MultiFormSourceFormatContextItemVO GetFormatUniqueIDItemInternal(string memberUniqueID, MemberVO member, List<MultiFormSourceFormatContextItemVO> items)
        {
            MultiFormSourceFormatContextItemVO item = null;

            item = items.Find(i =>
                i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Text);
            if (item != null)
            {
                return item;
            }

            item = items.Find(i =>
                i.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberUniqueID &&
                i.Reference == memberUniqueID);
            if (item != null)
            {
                return item;
            }

            if (member != null)
            {
                item = items.Find(i =>
                    i.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberID &&
                    i.Reference == member.getId());
                if (item != null)
                {
                    return item;
                }

                foreach (var attributeItem in items.FindAll(i =>
                    i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Attribute))
                {
                    // Plain string equality, so case and whitespace must match exactly.
                    if (member.GetPropertyValue(attributeItem.Reference) == attributeItem.ReferenceValue)
                    {
                        return attributeItem;
                    }
                }
            }

            item = items.Find(i =>
                i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any);
            if (item != null)
            {
                return item;
            }

            return null;
        }

        /// <summary>
        /// Dimension-level counterpart with two tiers: an item whose Reference equals memberID,
        /// otherwise the first Any item.
        /// </summary>
        private MultiFormSourceFormatContextItemVO GetFormatIDItemInternal(string memberID, List<MultiFormSourceFormatContextItemVO> items)
        {

            MultiFormSourceFormatContextItemVO item = items.Find(i => 
				i.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberID &&
                i.Reference == memberID);
            if (item != null)
            {
                return item;
            }

            item = items.Find(i => i.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any);
            if (item != null)
            {
                return item;
            }

            return null;
        }

        private bool GetFormatInternal(string contextCode, MultiFormSourceFormatContextItemObjectType referenceType, string reference, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType, out string definition, out MultiFormSourceFormatContextItemObjectType definitionType)
        {
            definition = string.Empty;
            definitionType = MultiFormSourceFormatContextItemObjectType.Undefined;

            MultiFormSourceFormatContextVO context = Format.Contexts.GetContext(contextCode);
            if (context == null)
            {
                return false;
            }

            MultiFormSourceFormatContextItemVO item = context.Items.GetItem(type, subType, referenceType, reference);

            if (item == null)
            {
                return false;
            }

            definition = item.Definition;
            definitionType = item.DefinitionType;
            return true;
        }

        private string GetFormatID(string dimensionCode, string memberID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            if (Format == null)
            {
                return null;
            }
            // Memoized in the same dictionary as GetFormatUniqueID. Example: dimension code "D1",
            // member ID "M7", type 2 and a null subtype give "D1_M7_2_0".
            string key = CreateKeyMemberID(dimensionCode, memberID, type, subType.GetValueOrDefault());
            if (!_cacheMemberUniqueID.ContainsKey(key))
            {
                _cacheMemberUniqueID.Add(key, GetFormatIDInternal(dimensionCode, memberID, type, subType));
            }
            return _cacheMemberUniqueID[key];
        }

        /// <summary>
        /// Searches only the context whose code equals dimensionCode; this path has no global
        /// fallback.
        /// </summary>
        private string GetFormatIDInternal(string dimensionCode, string memberID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            string definition = GetFormatIDContextInternal(dimensionCode, memberID, type, subType);
            if (definition != null)
            {
                return definition;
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
            var items = context.Items.GetItems(type, subType);
            MultiFormSourceFormatContextItemVO item = GetFormatIDItemInternal(code, items);
            if (item == null)
            {
                return null;
            }
            // No dimension or member is passed, so Attribute and Expression definitions yield null
            // here; only Text definitions and the Undefined marker give a value.
            return CreateFormat(null, null, item);
        }

        /// <summary>
        /// Same two steps as GetFormat for a member, reduced to yes or no; it fills the same
        /// caches, so a later GetFormat with the same arguments reuses the result.
        /// </summary>
        public bool HasFormat(FormTableDimensionMemberVO member, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType = null, string currentContextCode = null)
        {
            if (!ContainsCache(subType.GetValueOrDefault())) return false;
            if (!ContainsCache(type)) return false;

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

        private string CreateKeyMemberUniqueID(string memberUniqueID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType subType)
        {
            // Both enums are cast to int, so the key holds their numbers rather than their names.
            return string.Format("{0}_{1}_{2}", memberUniqueID, (int)type, (int)subType);
        }

        private string CreateKeyMemberID(string dimensionCode, string memberID, MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType subType)
        {
            return string.Format("{0}_{1}_{2}_{3}", dimensionCode, memberID, (int)type, (int)subType);
        }

        /// <summary>
        /// Memoized gate: each type value scans the whole format once through Format.HasType, and a
        /// null Format stores false.
        /// </summary>
        private bool ContainsCache(MultiFormSourceFormatContextItemType type)
        {
            if (!_cacheType.ContainsKey((int)type))
            {
                _cacheType.Add((int)type, ContainsCacheInternal(type));
            }
            return _cacheType[(int)type];
        }

        private bool ContainsCacheInternal(MultiFormSourceFormatContextItemType type)
        {
            return Format != null && Format.HasType(type);
        }

        /// <summary>
        /// Same as the type gate, for subtypes through Format.HasSubType.
        /// </summary>
        private bool ContainsCache(MultiFormSourceFormatContextItemSubType subType)
        {
            if (!_cacheSubType.ContainsKey((int)subType))
            {
                _cacheSubType.Add((int)subType, ContainsCacheInternal(subType));
            }
            return _cacheSubType[(int)subType];
        }

        private bool ContainsCacheInternal(MultiFormSourceFormatContextItemSubType subType)
        {
            return Format != null && Format.HasSubType(subType);
        }

        /// <summary>
        /// Builds the member keys for one item in a dimension context: the context code is taken as
        /// a dimension ID, and an empty code or an unknown dimension gives an empty list.
        /// </summary>
        public List<string> CreateKeys(CubeVO cube, MultiFormSourceFormatContextVO context, MultiFormSourceFormatContextItemVO item)
        {
            List<string> keys = new List<string>();
            bool keyDuplicate = CanKeyDuplicate(item);
            DimensionVO dimension = string.IsNullOrEmpty(context.ContextCode) ? null : cube.GetDimensionById(context.ContextCode);
            if (dimension == null)
            {
                return keys;
            }
            foreach (MemberVO member in dimension.MembersAll)
            {
                string key = CreateKey(dimension, member, item);
                if (key != null)
                {
                    // When CanKeyDuplicate is true (Text or Attribute references), a key already
                    // in the list is not added again; for other reference types every non-null key
                    // is added, repeats included. Example: a Text reference gives every member the
                    // same ReferenceValue, so the list ends with one entry.
                    if (!keyDuplicate || !keys.Contains(key))
                    {
                        keys.Add(key);
                    }
                }
            }
            return keys;
        }

        public bool CanKeyDuplicate(MultiFormSourceFormatContextItemVO item)
        {
            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Text)
            {
                return true;
            }
            else if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Attribute)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the key a member is found under for the item's reference type. Text yields the
        /// item's ReferenceValue whatever the member, and Any yields the member ID, or an empty
        /// string for a null member. The other types need a member and otherwise give null.
        /// </summary>
        public string CreateKey(DimensionVO dimension, MemberVO member, MultiFormSourceFormatContextItemVO item)
        {
            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Text)
            {
                return item.ReferenceValue;
            }
            if (member != null && item.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberUniqueID)
            {
                return member.GenerateUniqueId(dimension);
            }
            if (member != null && item.ReferenceType == MultiFormSourceFormatContextItemObjectType.MemberID)
            {
                return member.getId();
            }
            if (member != null && item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Attribute)
            {
                return member.GetPropertyValue(item.Reference);
            }
            if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any && member != null)
            {
                return member.getId();
            }
            else if (item.ReferenceType == MultiFormSourceFormatContextItemObjectType.Any)
            {
                return string.Empty;
            }
            return null;
        }

        /// <summary>
        /// Renders a definition by its type: Text as is, Undefined as the enum's name, Attribute as
        /// the member's property value and Expression through the registered expression dictionary;
        /// any other type gives null.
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
                return CreateFormatAttribute(dimension, member, item.Definition);
            }
            if (item.DefinitionType == MultiFormSourceFormatContextItemObjectType.Expression)
            {
                return CreateFormatExpression(dimension, member, item);
            }

            return null;
        }

        private string CreateFormatAttribute(DimensionVO dimension, MemberVO member, string definition)
        {
            if (dimension == null || member == null)
            {
                return null;
            }
            // The definition may name the attribute by ID or by name; the ID is tried first.
            AttributeVO attribute = dimension.GetAttributeById(definition);
            if (attribute == null)
            {
                attribute = dimension.GetAttributeByName(definition);
            }
            if (attribute == null)
            {
                return null;
            }
            // The property is read by the attribute's ID even when the attribute was found by
            // name.
            return member.GetPropertyValue(attribute.getId());
        }

        /// <summary>
        /// Looks the member up by CreateKey, the same key CreateKeys builds per member, in the
        /// dictionary registered for this item; no registration or no entry for the key gives null.
        /// </summary>
        private string CreateFormatExpression(DimensionVO dimension, MemberVO member, MultiFormSourceFormatContextItemVO item)
        {
            if (dimension == null || member == null)
            {
                return null;
            }
            var dicExpression = GetCacheExpression(item);
            if (dicExpression == null)
            {
                return null;
            }
            string key = CreateKey(dimension, member, item);
            if (key != null && dicExpression.ContainsKey(key))
            {
                return dicExpression[key];
            }
            return null;
        }

        /// <summary>
        /// Replaces any dictionary already registered for the item, unlike AddCacheMask, which
        /// keeps the first.
        /// </summary>
        public void AddCacheExpression(MultiFormSourceFormatContextItemVO item, Dictionary<string, string> dictionary)
        {
            if (_cacheExpressions.ContainsKey(item))
            {
                _cacheExpressions[item] = dictionary;
                return;
            }
            _cacheExpressions.Add(item, dictionary);
        }

        public Dictionary<string, string> GetCacheExpression(MultiFormSourceFormatContextItemVO item)
        {
            if (!_cacheExpressions.ContainsKey(item))
            {
                return null;
            }
            return _cacheExpressions[item];
        }

        /// <summary>
        /// Takes the first registered item with subtype Level in the dictionary's enumeration
        /// order; with none, returns a new empty dictionary that is not stored.
        /// </summary>
        public Dictionary<string, string> GetCacheExpressionForLevelItem()
        {
            MultiFormSourceFormatContextItemVO key = _cacheExpressions.Keys.FirstOrDefault(c => c.SubType == MultiFormSourceFormatContextItemSubType.Level);

            if (key != null)
            {
                return _cacheExpressions[key];
            }

            return new Dictionary<string, string>();
        }

        /// <summary>
        /// A second mask for the same expression is ignored; a null expression makes Dictionary
        /// throw.
        /// </summary>
        public void AddCacheMask(string maskExpression, MultiFormSourceFormatMaskVO mask)
        {
            if (!_cacheMasks.ContainsKey(maskExpression))
            {
                _cacheMasks.Add(maskExpression, mask);
            }
        }

        /// <summary>
        /// Null when the expression was never registered.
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
