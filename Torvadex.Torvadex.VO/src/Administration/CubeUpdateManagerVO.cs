/*
 * Keeps state used while refreshing cubes: a list of contexts mapping dimension ids to member
 * unique ids, the automatic data links, and a source context for each data link. IsContextMatch
 * decides whether a given context overlaps any stored one, dimension by dimension and member by
 * member. GetDataLinksAutomatic returns data links only after LoadDataLinksAutomatic has been
 * called.
 */
using System.Collections.Generic;
using System;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe de transporte que mantém informações das cargas nos cubos (dataLinks, contextos etc)
    /// para que o processamento de atualização dos cubos seja feito de forma mais eficiente .
    /// </summary>
    public class CubeUpdateManagerVO
    {
        #region VARIÁVEIS

        private List<Dictionary<string, List<string>>> _contexts = new List<Dictionary<string, List<string>>>();
        /// <summary>
        /// Null means the links have not been loaded yet, which is distinct from having loaded an
        /// empty list.
        /// </summary>
        private List<DataLinkVO> _datalinksAutomatic;
        private Dictionary<DataLinkVO, Dictionary<string, List<string>>> _datalinksAutomaticContextSource = new Dictionary<DataLinkVO, Dictionary<string, List<string>>>();

        #endregion

        #region PROPRIEDADES

        public int CountContexts
        {
            get
            {
                return _contexts.Count;
            }
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Empty contexts are not stored.
        /// </summary>
        public void AddContext(Dictionary<string, List<string>> context)
        {
            if (context.Count > 0)
            {
                _contexts.Add(context);
            }
        }

        public List<Dictionary<string, List<string>>> GetContexts()
        {
            return _contexts;
        }

        public void ReplaceContexts(List<Dictionary<string, List<string>>> contexts)
        {
            _contexts = contexts;
        }

       /// <summary>
       /// Returns true as soon as one stored context matches, and false when none are stored.
       /// </summary>
       public bool IsContextMatch(CubeVO cube, Dictionary<string, List<string>> context)
        {
            foreach (Dictionary<string, List<string>> context2 in _contexts)
            {
                if (this.IsContextMatch(cube, context, context2))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A dimension missing from the second context, or with an empty list on either side,
        /// imposes no restriction; every remaining dimension must match. For example, {D1:[a]}
        /// against {D1:[b], D2:[c]} depends only on whether a matches b.
        /// </summary>
        private bool IsContextMatch(CubeVO cube, Dictionary<string, List<string>> context1, Dictionary<string, List<string>> context2)
        {
            foreach (KeyValuePair<string, List<string>> pair in context1)
            {
                if (!context2.ContainsKey(pair.Key))
                {
                    continue;
                }

                List<string> contextValues1 = pair.Value;

                if (contextValues1.Count == 0)
                {
                    continue;
                }

                List<string> contextValues2 = context2[pair.Key];

                if (contextValues2.Count == 0)
                {
                    continue;
                }

                // The context key is looked up as a dimension id in the cube.
                if (!this.IsContextMatch(cube, cube.GetDimensionById(pair.Key), contextValues1, contextValues2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A single matching pair of unique ids is enough for the dimension to match.
        /// </summary>
        private bool IsContextMatch(CubeVO cube, DimensionVO dimension, List<string> contextValues1, List<string> contextValues2)
        {
            foreach (string contextValue1UniqueId in contextValues1)
            {
                MemberVO member1 = dimension.getMemberByUniqueId(contextValue1UniqueId, true);
                bool isMember1UniqueIDDataMember = MemberVO.IsUniqueIDDataMember(contextValue1UniqueId);

                foreach (string contextValue2UniqueId in contextValues2)
                {
                    MemberVO member2 = dimension.getMemberByUniqueId(contextValue2UniqueId, true);

                    if (this.IsContextMatch(member1, isMember1UniqueIDDataMember, member2))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private bool IsContextMatch(MemberVO member1, bool isMember1DataMember, MemberVO member2)
        {
            // A member with no children, or one whose unique id MemberVO.IsUniqueIDDataMember
            // flags, matches only the very same object. Otherwise member2 must appear in member1's
            // DescendantsInc. The test runs one way only: a parent in the first context matches
            // its child in the second, but not the reverse.
            return member1.HasChildren == false || isMember1DataMember ? object.ReferenceEquals(member1, member2) : member1.DescendantsInc().Contains(member2);
        }

        public bool IsLoadedDataLinksAutomatic()
        {
            return _datalinksAutomatic != null;
        }

        public void LoadDataLinksAutomatic(List<DataLinkVO> datalinksAutomatic)
        {
            _datalinksAutomatic = datalinksAutomatic;
        }

        /// <summary>
        /// Keeps only the links whose ApplicationSourceCode equals the given code, and returns an
        /// empty list when nothing has been loaded.
        /// </summary>
        public List<DataLinkVO> GetDataLinksAutomatic(int sourceApplicationCode)
        {
            List<DataLinkVO> datalinks = new List<DataLinkVO>();

            if(!this.IsLoadedDataLinksAutomatic())
            {
                return datalinks;
            }

            foreach(DataLinkVO datalink in _datalinksAutomatic)
            {
                if(datalink.ApplicationSourceCode == sourceApplicationCode)
                {
                    datalinks.Add(datalink);
                }
            }

            return datalinks;
        }

        public bool IsLoadedDataLinkContextSource(DataLinkVO dataLink)
        {
            return _datalinksAutomaticContextSource.ContainsKey(dataLink);
        }

        /// <summary>
        /// Dictionary.Add throws if this data link already has a source context, so callers check
        /// IsLoadedDataLinkContextSource first.
        /// </summary>
        public void LoadDataLinkContextSource(DataLinkVO dataLink, Dictionary<string, List<string>> context)
        {
            _datalinksAutomaticContextSource.Add(dataLink, context);
        }

        public Dictionary<string, List<string>> GetDataLinkContextSource(DataLinkVO dataLink)
        {
            // The indexer throws KeyNotFoundException when no source context was loaded for this
            // data link.
            return _datalinksAutomaticContextSource[dataLink];
        }
        #endregion
    }
}
