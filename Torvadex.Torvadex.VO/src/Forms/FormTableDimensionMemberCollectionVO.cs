/*
 * Holds an ordered list of dimension members for one level of a member tree. Each member owns a
 * child collection of the same type, so collections and members nest into a tree whose root
 * belongs to a FormTableDimensionVO. Besides the list, it keeps the set of expanded members, which
 * drives the expanded counts and levels. It also keeps two lookup caches: one from id to member,
 * filled as lookups and adds run, and one from cube id to member, built in one pass over the
 * subtree on first use. Add, Insert, Remove and Clear update or drop these caches and pass the
 * drop up toward the collection holding the owning member, while recursive searches walk the tree
 * depth first and return the first match.
 */
#region IMPORts

using System;
using System.Collections;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

#endregion

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// VO de objetos de classe FormTableDimensionMember.cs
    /// </summary>

    #region Serialization

    [System.Serializable()]
    [System.Runtime.Serialization.DataContract()]

    #endregion

    public class FormTableDimensionMemberCollectionVO : IEnumerable<FormTableDimensionMemberVO>
    {
        #region PRIVATE PROPERTIES

        #region Serialization

        /// <summary>
        /// Set for a dimension's root collection; child collections leave it null and resolve their
        /// dimension through the owning member.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionVO formTableDimension;
        /// <summary>
        /// Member that owns this collection as its children; null for collections built from a
        /// dimension, a cell or with no argument.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionMemberVO formTableDimensionMemberparent;
        [System.Runtime.Serialization.DataMember()]
        private FormTableCellVO formTableCell;
        [System.Runtime.Serialization.DataMember()]
        private List<FormTableDimensionMemberVO> members;
        /// <summary>
        /// Members the user has opened; membership is tested with List.Contains, which for
        /// FormTableDimensionMemberVO means reference identity since it does not override Equals.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private List<FormTableDimensionMemberVO> membersExpanded;
        /// <summary>
        /// Id-to-member cache in which a null value records an id known to be missing. While this
        /// field is null the cache is disabled and every cache helper does nothing, so after
        /// DestroyCacheMemberID or after deserialization lookups search the tree.
        /// </summary>
        [NonSerialized()]
        private Dictionary<string, FormTableDimensionMemberVO> _cacheMemberID;
        /// <summary>
        /// Cube-id-to-member cache covering this collection and all its descendants, built lazily
        /// by HasCacheMemberCubeID.
        /// </summary>
        [NonSerialized()]
        private Dictionary<string, FormTableDimensionMemberVO> _cacheMemberCubeID;
        /// <summary>
        /// Set the first time the cube-id cache is built and never reset, so once
        /// DestroyCacheMemberCubeID has nulled the cache, HasCacheMemberCubeID reports false and
        /// getMemberByCubeId walks the tree instead of rebuilding.
        /// </summary>
        private bool _cacheCreatedCubeID;
        /// <summary>
        /// When false, Add(id, name, text) returns an existing member with that id from anywhere in
        /// the subtree instead of adding another.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private bool _allowDuplicatedMembers;

        #endregion

        #endregion

        #region PROPERTIES

        #region Serialization

        
        /// <summary>
        /// Climbs through owning members until some collection has its own dimension; returns null
        /// if none on the way has one.
        /// </summary>
        public FormTableDimensionVO Dimension
        {
            get
            {
                if (formTableDimension != null)
                {
                    return this.formTableDimension;
                }
                else if (formTableDimensionMemberparent != null)
                {
                    return this.formTableDimensionMemberparent.Dimension;
                }
                return null;
            }
            // Stores the value directly, so a child collection given a dimension stops deferring
            // to its owning member.
            set { this.formTableDimension = value; }
        }

        
        public FormTableDimensionMemberVO Parent
        {
            get { return this.formTableDimensionMemberparent; }
            set { this.formTableDimensionMemberparent = value; }
        }

        
        /// <summary>
        /// Adding or replacing through this raw list bypasses the id and cube-id caches.
        /// </summary>
        internal List<FormTableDimensionMemberVO> Members
        {
            get { return this.members; }
        }

        
        private List<FormTableDimensionMemberVO> MembersExpanded
        {
            get { return this.membersExpanded; }
        }
        
        #endregion

        
        /// <summary>
        /// Counts direct members only; CountTotal covers the whole subtree.
        /// </summary>
        public int Count
        {
            get
            {
                return Members.Count;
            }
        }

        /// <summary>
        /// Adds each direct member's subtree count to the number of direct members. Example: two
        /// members, the first with three leaf children, gives 2 + 3 + 0 = 5.
        /// </summary>
        public int CountTotal
        {
            get
            {
                int total = this.Count;
                foreach (FormTableDimensionMemberVO formTableDimensionMember in this.Members)
                {
                    total += formTableDimensionMember.Members.CountTotal;
                }
                return total;
            }
        }

        /// <summary>
        /// Counts the rows visible under the current expansion: each direct member counts one, and
        /// only expanded members add their children's visible count. Example: A expanded with two
        /// leaf children and B collapsed with four gives 1 + 2 + 1 = 4.
        /// </summary>
        public int CountTotalMembersExpanded
        {
            get
            {
                int total = 0;
                foreach (FormTableDimensionMemberVO formTableDimensionMember in this.Members)
                {
                    total++;
                    if (isMemberExpanded(formTableDimensionMember))
                    {
                        total += formTableDimensionMember.Members.CountTotalMembersExpanded;
                    }
                }
                return total;
            }
        }

        /// <summary>
        /// Out-of-range reads return null and out-of-range writes are ignored; a write replaces the
        /// list entry without touching the caches.
        /// </summary>
        public FormTableDimensionMemberVO this[int index]
        {
            get
            {
                if (index >= 0 && index < Count)
                {
                    return Members[index];
                }
                return null;
            }
            set
            {
                if (index >= 0 && index < Count)
                {
                    Members[index] = value;
                }
            }
        }

        /// <summary>
        /// Matches direct members only, by exact id and without the cache; getMemberById also
        /// searches descendants.
        /// </summary>
        public FormTableDimensionMemberVO this[string id]
        {
            get
            {
                for (int i = 0; i < Members.Count; i++)
                {
                    if (Members[i].Id == id)
                    {
                        return Members[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// True when no direct member has children, and true for an empty collection;
        /// isMembersFinal makes the same check.
        /// </summary>
        public bool IsAllChildsFinal
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].HasChildren)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool AllowDuplicatedMembers
        {
            get { return _allowDuplicatedMembers; }
            set { _allowDuplicatedMembers = value; }
        }

        #endregion

        #region Construtores
        /// <summary>
        /// Every constructor creates the member, expanded and id lists.
        /// </summary>
        public FormTableDimensionMemberCollectionVO()
        {
            this.members = new List<FormTableDimensionMemberVO>();
            this.membersExpanded = new List<FormTableDimensionMemberVO>();
            this._cacheMemberID = new Dictionary<string, FormTableDimensionMemberVO>();
        }

        /// <summary>
        /// Cria um formTableDimension filho passando um formTableDimension
        /// </summary>
        /// <param name="formTableDimension"></param>
        public FormTableDimensionMemberCollectionVO(FormTableDimensionVO formTableDimension)
        {
            this.formTableDimension = formTableDimension;
            this.members = new List<FormTableDimensionMemberVO>();
            this.membersExpanded = new List<FormTableDimensionMemberVO>();
            this._cacheMemberID = new Dictionary<string, FormTableDimensionMemberVO>();
        }

        /// <summary>
        /// Cria um formTableDimensionMember filho passando um formTableDimensionMemberparent
        /// </summary>
        /// <param name="formTableDimensionMemberparent"></param>
        public FormTableDimensionMemberCollectionVO(FormTableDimensionMemberVO formTableDimensionMemberparent)
        {
            this.formTableDimensionMemberparent = formTableDimensionMemberparent;
            this.members = new List<FormTableDimensionMemberVO>();
            this.membersExpanded = new List<FormTableDimensionMemberVO>();
            this._cacheMemberID = new Dictionary<string, FormTableDimensionMemberVO>();
        }

        public FormTableDimensionMemberCollectionVO(FormTableCellVO formTableCell)
        {
            this.formTableCell = formTableCell;
            this.members = new List<FormTableDimensionMemberVO>();
            this.membersExpanded = new List<FormTableDimensionMemberVO>();
            this._cacheMemberID = new Dictionary<string, FormTableDimensionMemberVO>();
        }

        #endregion

        #region Members
        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IEnumerable<FormTableDimensionMemberVO> Members

        /// <summary>
        /// Reads by index and rechecks Count on each step, so a foreach over the collection sees
        /// changes made during the loop instead of throwing.
        /// </summary>
        public IEnumerator<FormTableDimensionMemberVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return members[i];
            }
        }
        #endregion

        /// <summary>
        /// Adiciona um membro a collection passando os paradmetros.
        /// Caso exista um membro com este Id, este serS retornado.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        public FormTableDimensionMemberVO Add(string id, string name, string text)
        {
            // getMemberById searches the whole subtree, so with duplicates disallowed an id
            // already used by any descendant returns that descendant and nothing is added.
            FormTableDimensionMemberVO member = this.getMemberById(id);
            if (!AllowDuplicatedMembers && member != null)
            {
                return member;
            }
            // The new member gets this collection as its parent and an empty child collection from
            // its constructor.
            member = new FormTableDimensionMemberVO(this);
            member.Id = id;
            member.Name = name;
            member.Text = text;
            this.Members.Add(member);
            // Overwrites any cached entry for this id, including a recorded miss; the cube-id
            // cache is then dropped because the subtree changed.
            this.AddCacheMemberID(id, member);
            this.DestroyCacheMemberCubeID();
            return member;
        }

        /// <summary>
        /// Adiciona um membro passado por parametro
        /// </summary>
        /// <param name="member"></param>
        public void Add(FormTableDimensionMemberVO member)
        {
            // Adds even when the id already exists, whatever AllowDuplicatedMembers says, and
            // points the id cache at the new member; the member's parent collection is not
            // changed.
            this.Members.Add(member);
            this.AddCacheMemberID(member.Id, member);
            this.DestroyCacheMemberCubeID();
        }

        /// <summary>
        /// Copies the references from the other collection; those members keep their existing
        /// parent collection.
        /// </summary>
        public void Add(FormTableDimensionMemberCollectionVO members)
        {
            foreach (FormTableDimensionMemberVO member in members)
            {
                this.Members.Add(member);
                this.AddCacheMemberID(member.Id, member);
            }
            this.DestroyCacheMemberCubeID();
        }

        /// <summary>
        /// Insere um membro na collection FormTableDimensionMember passando o membro e a posiчуo que ele
        /// serS inserido na collection.
        /// </summary>
        /// <param name="member"></param>
        /// <param name="index"></param>
        public void Insert(FormTableDimensionMemberVO member, int index)
        {
            // The id cache is destroyed rather than updated, which disables it for this collection
            // from then on.
            this.Members.Insert(index, member);
            this.DestroyCacheMemberID();
            this.DestroyCacheMemberCubeID();
        }

        /// <summary>
        /// Remove o membro passando o indice pelo parametro
        /// </summary>
        public bool Remove(int index)
        {
            // Returns false for an index out of range; otherwise drops both caches, removes the
            // entry and returns true.
            if (index < 0 || index >= members.Count)
            {
                return false;
            }
            FormTableDimensionMemberVO member = members[index];
            this.DestroyCacheMemberID();
            this.DestroyCacheMemberCubeID();
            this.members.RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            // Unlike Insert and Remove, this empties the id cache and leaves it enabled if it was,
            // while the cube-id cache is dropped.
            this.Members.Clear();
            this.ClearCacheMemberID();
            this.DestroyCacheMemberCubeID();
        }

        public bool isMemberExpanded(FormTableDimensionMemberVO member)
        {
            return MembersExpanded.Contains(member);
        }

        /// <summary>
        /// Adding a member a second time has no effect; the result is true either way.
        /// </summary>
        public bool expandMember(FormTableDimensionMemberVO member)
        {
            if (MembersExpanded.Contains(member))
            {
                return true;
            }

            MembersExpanded.Add(member);
            return true;
        }

        /// <summary>
        /// Recurses to the leaves: an empty child collection reports the level of the member that
        /// owns it, and an empty root reports 0. Example: root member A (level 0) with a leaf child
        /// B (level 1) gives 1 from B's empty collection, so the root returns 1.
        /// </summary>
        public int getLevelMax()
        {
            if (Members.Count == 0)
            {
                if (Parent == null)
                    return 0;
                return Parent.Level;
            }
            int maxLevel = 0;
            foreach (FormTableDimensionMemberVO member in Members)
            {
                int level = member.Members.getLevelMax();
                if (maxLevel < level)
                    maxLevel = level;
            }
            return maxLevel;
        }

        /// <summary>
        /// A child that is not expanded counts as its parent's level; the deepest level of all
        /// children is returned.
        /// </summary>
        public int getLevelMaxExpanded()
        {
            if (Members.Count == 0)
            {
                if (Parent == null)
                    return 0;
                return Parent.Level;
            }
            int maxLevel = 0;
            foreach (FormTableDimensionMemberVO member in Members)
            {
                int level;
                if (isMemberExpanded(member))
                {
                    level = member.Members.getLevelMaxExpanded();
                }
                else
                {
                    // Parent is the owner of this collection, so in a root collection an
                    // unexpanded member counts as level 0.
                    level = Parent == null ? 0 : Parent.Level;
                }
                if (maxLevel < level)
                    maxLevel = level;
            }
            return maxLevel;
        }

        /// <summary>
        /// Results, including misses, are cached at this level, so a descendant found once is later
        /// answered without walking; a recorded miss stays until that entry is overwritten or the
        /// cache is cleared or destroyed.
        /// </summary>
        public FormTableDimensionMemberVO getMemberById(string id)
        {
            // An id in the cache is answered from it; any other is looked up in the tree.
            if (this.ContainsCacheMemberID(id))
            {
                return this.GetCacheMemberID(id);
            }
            else
            {
                for (int i = 0; i < Members.Count; i++)
                {
                    FormTableDimensionMemberVO member = Members[i];
                    if (member.Id == id)
                    {
                        this.AddCacheMemberID(id, member);
                        return member;
                    }
                    FormTableDimensionMemberVO formTableDimensionMember = member.Members.getMemberById(id);
                    if (formTableDimensionMember != null)
                    {
                        this.AddCacheMemberID(id, formTableDimensionMember);
                        return formTableDimensionMember;
                    }
                }
                // Records the miss as a null entry: ContainsCacheMemberID then answers true, and
                // the next lookup returns null without walking.
                this.AddCacheMemberID(id, null);
            }
            return null;
        }

        /// <summary>
        /// Matches on the id of each member's MemberVO instead of its own Id, depth first; every
        /// member visited must have Member set.
        /// </summary>
        public FormTableDimensionMemberVO getMemberByMemberId(string id)
        {
            foreach (FormTableDimensionMemberVO formTableDimensionMember in Members)
            {
                if (formTableDimensionMember.Member.Id == id)
                {
                    return formTableDimensionMember;
                }
                FormTableDimensionMemberVO formTableDimensionMember2 = formTableDimensionMember.Members.getMemberByMemberId(id);
                if (formTableDimensionMember2 != null)
                {
                    return formTableDimensionMember2;
                }
            }
            return null;
        }

        /// <summary>
        /// Same depth-first search as getMemberById, but it neither reads nor fills the cache.
        /// </summary>
        public FormTableDimensionMemberVO getMember(string id)
        {
            foreach (FormTableDimensionMemberVO member in Members)
            {
                if (member.Id == id)
                {
                    return member;
                }
                FormTableDimensionMemberVO formTableDimensionMember = member.Members.getMember(id);
                if (formTableDimensionMember != null)
                {
                    return formTableDimensionMember;
                }
            }
            return null;
        }

        /// <summary>
        /// When the cube-id cache exists, or is built on this first call, the answer comes from it.
        /// The cache holds the first member in depth-first order for each cube id, which is the
        /// same member the walk below would return.
        /// </summary>
        public FormTableDimensionMemberVO getMemberByCubeId(string cubeId)
        {
            if (this.HasCacheMemberCubeID())
            {
                return this.GetCacheMemberCubeID(cubeId);
            }


            // Reached only when the cache was built once and then destroyed; the recursive calls
            // use, and may build, each child collection's own cache.
            foreach (FormTableDimensionMemberVO Member in Members)
            {
                if (Member.CubeId == cubeId)
                {
                    return Member;
                }
                FormTableDimensionMemberVO formTableDimensionMember = Member.Members.getMemberByCubeId(cubeId);
                if (formTableDimensionMember != null)
                {
                    return formTableDimensionMember;
                }
            }
            return null;
        }

        /// <summary>
        /// Both the cube id and the member's dimension id must match, so one cube member placed in
        /// different dimensions can be told apart; no cache is used.
        /// </summary>
        public FormTableDimensionMemberVO getMemberByCubeIdAndDimensionId(string cubeId, string dimensionId)
        {
            foreach (FormTableDimensionMemberVO Member in Members)
            {
                if (Member.CubeId == cubeId && Member.Dimension.Id == dimensionId)
                {
                    return Member;
                }
                FormTableDimensionMemberVO formTableDimensionMember = Member.Members.getMemberByCubeIdAndDimensionId(cubeId, dimensionId);
                if (formTableDimensionMember != null)
                {
                    return formTableDimensionMember;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares the given name against Text, not Name.
        /// </summary>
        public FormTableDimensionMemberVO getMemberByName(string name)
        {
            foreach (FormTableDimensionMemberVO member in Members)
            {
                if (member.Text == name)
                {
                    return member;
                }
                FormTableDimensionMemberVO formTableDimensionMember = member.Members.getMemberByName(name);
                if (formTableDimensionMember != null)
                {
                    return formTableDimensionMember;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the id cache has a non-null entry for the member's id, even if that entry is a
        /// different object or a descendant found by an earlier getMemberById; otherwise it
        /// searches the direct members by reference.
        /// </summary>
        public bool contains(FormTableDimensionMemberVO member)
        {
            FormTableDimensionMemberVO mem = this.GetCacheMemberID(member.Id);
            if (mem != null)
            {
                return true;
            }
            return this.Members.Contains(member);
        }

        /// <summary>
        /// Compares ids among direct members only, without the cache.
        /// </summary>
        public bool containsById(FormTableDimensionMemberVO member)
        {
            foreach (FormTableDimensionMemberVO m in this.Members)
            {
                if(m.Id == member.Id)
                {
                    return true;
                }
            }
            return false;
        }

        public bool isMembersFinal()
        {
            foreach (FormTableDimensionMemberVO member in Members)
            {
                if (member.HasChildren)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Flattens the tree into the members' MemberVO objects in preorder, each member before its
        /// children.
        /// </summary>
        public List<MemberVO> ToMemberVOList()
        {
            List<MemberVO> memberList = new List<MemberVO>();
            GetMembers(this, memberList);
            return memberList;
        }

        /// <summary>
        /// Works on the collection passed in rather than on this one, and appends to the caller's
        /// list.
        /// </summary>
        public void GetMembers(FormTableDimensionMemberCollectionVO members, List<MemberVO> list)
        {
            foreach (FormTableDimensionMemberVO member in members)
            {
                list.Add(member.Member);
                GetMembers(member.Members, list);
            }
        }

        /// <summary>
        /// Cria um clone do formTableDimentionMemberCollection
        /// </summary>
        public FormTableDimensionMemberCollectionVO Clone()
        {
            // The copy starts with fresh, empty caches, so its id cache is enabled even if this
            // one was destroyed.
            FormTableDimensionMemberCollectionVO newFormTableDimensionMemberCollection = new FormTableDimensionMemberCollectionVO();

            newFormTableDimensionMemberCollection.AllowDuplicatedMembers = this.AllowDuplicatedMembers;
            // Reading Dimension resolves it through the owning members and the setter stores the
            // result, so the copy holds the dimension directly.
            newFormTableDimensionMemberCollection.Dimension = this.Dimension;
            newFormTableDimensionMemberCollection.Parent = this.Parent;

            foreach (FormTableDimensionMemberVO oFormTableDimensionMember in this.Members)
            {
                // Members are cloned with their children but keep the source member's parent
                // collection, not the copy, as their parent; they go straight into the list,
                // bypassing the id cache.
                newFormTableDimensionMemberCollection.Members.Add(oFormTableDimensionMember.Clone());
            }
            if (this.MembersExpanded != null)
            {
                // The expanded entries are cloned separately from the members, so they are
                // distinct objects from those in the copy's member list.
                newFormTableDimensionMemberCollection.membersExpanded = new List<FormTableDimensionMemberVO>(); ;
                foreach (FormTableDimensionMemberVO oFormTableDimensionMember in this.MembersExpanded)
                {
                    newFormTableDimensionMemberCollection.MembersExpanded.Add(oFormTableDimensionMember.Clone());
                }
            }

            return newFormTableDimensionMemberCollection;
        }

        /// <summary>
        /// [Obsoleto] Retorna o оndice do membro no cube. Nем sempre o оndice no cube deve ser igual ao оndice na collection 
        /// </summary>
        /// <param name="member"></param>
        public int? IndexOf(FormTableDimensionMemberVO member)
        {
            // Matches direct members by CubeId and returns the list position, or null when none
            // matches.
            for (int i = 0; i < this.Count; i++)
            {
                if (members[i].CubeId == member.CubeId)
                {
                    return i;
                }
            }
            return null;
        }


        #region Cache
        /// <summary>
        /// Empties the id cache but leaves it enabled; a destroyed cache stays null.
        /// </summary>
        private void ClearCacheMemberID()
        {
            if (this._cacheMemberID != null)
            {
                this._cacheMemberID.Clear();
            }
        }

        /// <summary>
        /// Nulls the cache, which disables it, then repeats on the collection holding the owning
        /// member. The climb needs the owning member to have a parent member, so a dimension's root
        /// collection, which no member owns, is never reached from below.
        /// </summary>
        internal void DestroyCacheMemberID()
        {
            this._cacheMemberID = null;
            if (Parent != null && Parent.Parent != null)
            {
                Parent.Parent.Members.DestroyCacheMemberID();
            }
        }

        private Boolean EnableCacheMemberID()
        {
            return this._cacheMemberID != null;
        }

        private void RemoveCacheMemberID(string id)
        {
            if (!EnableCacheMemberID()) return;

            if (!_cacheMemberID.ContainsKey(id)) return;

            _cacheMemberID.Remove(id);

        }

        /// <summary>
        /// Overwrites an existing entry, so a recorded miss or an older member is replaced; does
        /// nothing while the cache is disabled.
        /// </summary>
        private void AddCacheMemberID(string id, FormTableDimensionMemberVO member)
        {
            if (!EnableCacheMemberID())
            {
                return;
            }

            if (this._cacheMemberID.ContainsKey(id))
            {
                this._cacheMemberID[id] = member;
                return;
            }

            this._cacheMemberID.Add(id, member);
        }

        private Boolean ContainsCacheMemberID(string id)
        {
            return EnableCacheMemberID() && this._cacheMemberID.ContainsKey(id);
        }

        /// <summary>
        /// Returns null both for a recorded miss and for an id that was never cached; getMemberById
        /// uses ContainsCacheMemberID first to tell them apart.
        /// </summary>
        private FormTableDimensionMemberVO GetCacheMemberID(string id)
        {
            if (!EnableCacheMemberID())
            {
                return null;
            }

            if (this._cacheMemberID.ContainsKey(id))
            {
                return this._cacheMemberID[id];
            }
            return null;
        }
        #endregion


        #region Cache CubeID

        /// <summary>
        /// Nulls this collection's cube-id cache and climbs the same way as DestroyCacheMemberID.
        /// </summary>
        internal void DestroyCacheMemberCubeID()
        {
            this._cacheMemberCubeID = null;
            if (Parent != null && Parent.Parent != null)
            {
                Parent.Parent.Members.DestroyCacheMemberCubeID();
            }
        }

        /// <summary>
        /// Has three outcomes. A cache already present gives true; a cache built once and then
        /// destroyed gives false; a cache never built is built now from the whole subtree and gives
        /// true.
        /// </summary>
        private bool HasCacheMemberCubeID()
        {
            if (this._cacheMemberCubeID != null)
            {
                return true;
            }
            else if (this._cacheCreatedCubeID)
            {
                return false;
            }
            else
            {
                this._cacheCreatedCubeID = true;
                Dictionary<string, FormTableDimensionMemberVO> cache = new Dictionary<string, FormTableDimensionMemberVO>();
                this.InsertCacheMemberCubeID(cache, this.Members);
                this._cacheMemberCubeID = cache;
                return true;
            }
        }

        private void InsertCacheMemberCubeID(Dictionary<String, FormTableDimensionMemberVO> cache, List<FormTableDimensionMemberVO> members)
        {
            foreach (FormTableDimensionMemberVO Member in members)
            {
                // Keeps the first member met for each cube id in depth-first order and skips later
                // ones with the same cube id.
                if (!cache.ContainsKey(Member.CubeId))
                    cache.Add(Member.CubeId, Member);
                this.InsertCacheMemberCubeID(cache, Member.Members);
            }
        }
        /// <summary>
        /// Overload for child collections, reached through Member.Members from the list overload.
        /// </summary>
        private void InsertCacheMemberCubeID(Dictionary<String, FormTableDimensionMemberVO> cache, FormTableDimensionMemberCollectionVO members)
        {
            foreach (FormTableDimensionMemberVO Member in members)
            {
                if (!cache.ContainsKey(Member.CubeId))
                    cache.Add(Member.CubeId, Member);
                this.InsertCacheMemberCubeID(cache, Member.Members);
            }
        }

        /// <summary>
        /// Called only after HasCacheMemberCubeID returned true, so the cache is non-null here; an
        /// unknown cube id gives null.
        /// </summary>
        private FormTableDimensionMemberVO GetCacheMemberCubeID(string cubeID)
        {
            if (this._cacheMemberCubeID.ContainsKey(cubeID))
            {
                return this._cacheMemberCubeID[cubeID];
            }
            return null;
        }
        #endregion

        #endregion
    }
}
