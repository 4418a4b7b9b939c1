/*
 * Pairs a lookup key with a column name. RoleTorvadexItemDynamicCollectionVO creates these in Add
 * and finds them by Key.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Permission item VO
    /// </summary>
    [Serializable()]
    public class RoleTorvadexItemDynamicVO
    {       
        #region properties

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string ColumnName { get; set; }

        #endregion    
    }
}
