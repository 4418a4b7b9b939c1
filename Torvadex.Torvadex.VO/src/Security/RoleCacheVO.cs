/*
 * Caches the allow, deny, read and write role lists, their original copies, dimension relation
 * lists, excluded tuples, query strings and dynamic roles. The deny list is split on demand into
 * roles with one context entry and roles with several. The allow, deny, read and write lists and
 * their originals start as null, and ChangeNullCollections turns any that remain null into empty
 * lists. Dynamic roles are held in a private map keyed by role, which is filled, checked, read and
 * emptied through IsRoleDynamicLoaded, LoadRoleDynamic, RetrieveRoleDynamicLoaded and
 * UnloadRoleDynamic.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;



namespace Torvadex.Torvadex.VO.Security
{
    [Serializable()]
    [DataContract]
    public class RoleCacheVO
    {
        #region Atributos Privados

        /// <summary>
        /// Filled on the first read of RolesDenySimple and kept afterwards; _rolesDenyComposite
        /// works the same way for RolesDenyComposite.
        /// </summary>
        private List<RoleTorvadexVO> _rolesDenySimple;

        private List<RoleTorvadexVO> _rolesDenyComposite;

        #endregion

        #region Atributos Públicos

        public List<RoleTorvadexVO> RolesTransfEmployee { get; set; }
        
        public List<RoleTorvadexVO> RolesAllow { get; set; }
        
        public List<RoleTorvadexVO> RolesDeny { get; set; }
        
        public List<RoleTorvadexVO> RolesAllowRead { get; set; }
        
        public List<RoleTorvadexVO> RolesDenyWrite { get; set; }
        
        public List<List<RoleTorvadexVO>> RolesDimRelList { get; set; }
        
        public string Query { get; set; }
        
        public List<RoleTupleVO> RolesTuplesExcluded { get; set; }
        
        public string QuerySQL { get; set; }
        
        public List<RoleTorvadexVO> RolesAllowOriginal { get; set; }
        
        public List<RoleTorvadexVO> RolesDenyOriginal { get; set; }
        
        public List<RoleTorvadexVO> RolesAllowReadOriginal { get; set; }
        
        public List<RoleTorvadexVO> RolesDenyWriteOriginal { get; set; }
        
        public bool UseLazyLoadRolesDynamic { get; set; }
        
        public List<RoleTorvadexVO> RolesDynamic { get; set; }
        
        public Dictionary<string, List<RoleTorvadexItemVO>> RolesAllowCacheDimension { get; set; }

        /// <summary>
        /// Built once from RolesDeny by keeping roles whose Context has exactly one entry, then
        /// cached. RolesDeny must be non-null at that first read, and later changes to RolesDeny,
        /// or replacing it, do not alter the cached list. With deny roles whose contexts hold 1, 2
        /// and 0 entries, only the first lands here.
        /// </summary>
        public List<RoleTorvadexVO> RolesDenySimple
        {
            get
            {
                if (_rolesDenySimple == null)
                {
                    _rolesDenySimple = new List<RoleTorvadexVO>(this.RolesDeny.FindAll(delegate(RoleTorvadexVO rd) { return rd.Context.Count == 1; }));
                }

                return _rolesDenySimple;
            }
        }

        /// <summary>
        /// Same caching as RolesDenySimple, but for Context counts above one. A role with an empty
        /// Context ends up in neither list.
        /// </summary>
        public List<RoleTorvadexVO> RolesDenyComposite
        {
            get
            {
                if (_rolesDenyComposite == null)
                {
                    _rolesDenyComposite = new List<RoleTorvadexVO>(this.RolesDeny.FindAll(delegate(RoleTorvadexVO rd) { return rd.Context.Count > 1; }));
                }

                return _rolesDenyComposite;
            }
        }


        #endregion

        /// <summary>
        /// Maps a dynamic role to the roles loaded for it. ChangeNullCollections does not touch it;
        /// it changes only through the load and unload methods.
        /// </summary>
        private Dictionary<RoleTorvadexVO, List<RoleTorvadexVO>> _rolesDynamicLoaded = new Dictionary<RoleTorvadexVO, List<RoleTorvadexVO>>();

        #region Construtores

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RoleCacheVO(bool useLazyLoadRolesDynamic = false)
        {
            //IMPORTANTE: Se cambia el resgistro, por favor cambiar también ChangeNullCollections()

            this.RolesTransfEmployee = new List<RoleTorvadexVO>();
            // These eight lists start null, while the remaining collections start empty.
            this.RolesAllow = null;
            this.RolesDeny = null;
            this.RolesAllowRead = null;
            this.RolesDenyWrite = null;
            this.RolesAllowOriginal = null;
            this.RolesDenyOriginal = null;
            this.RolesAllowReadOriginal = null;
            this.RolesDenyWriteOriginal = null;
            this.RolesDimRelList = new List<List<RoleTorvadexVO>>();
            this.RolesTuplesExcluded = new List<RoleTupleVO>();
            this.RolesDynamic = new List<RoleTorvadexVO>();
            this.UseLazyLoadRolesDynamic = useLazyLoadRolesDynamic;
            this.RolesAllowCacheDimension = new Dictionary<string, List<RoleTorvadexItemVO>>();
        }

        #endregion


        /// <summary>
        /// Replaces each null among the eight allow, deny, read and write lists,
        /// RolesTuplesExcluded and RolesDynamic with an empty list, and leaves non-null lists
        /// untouched. RolesTransfEmployee, RolesDimRelList and RolesAllowCacheDimension are not
        /// checked.
        /// </summary>
        public void ChangeNullCollections()
        {
            if (this.RolesAllow == null)
            {
                this.RolesAllow = new List<RoleTorvadexVO>();
            }
            if (this.RolesDeny == null)
            {
                this.RolesDeny = new List<RoleTorvadexVO>();
            }
            if (this.RolesAllowRead == null)
            {
                this.RolesAllowRead = new List<RoleTorvadexVO>();
            }
            if (this.RolesDenyWrite == null)
            {
                this.RolesDenyWrite = new List<RoleTorvadexVO>();
            }
            if (this.RolesAllowOriginal == null)
            {
                this.RolesAllowOriginal = new List<RoleTorvadexVO>();
            }
            if (this.RolesDenyOriginal == null)
            {
                this.RolesDenyOriginal = new List<RoleTorvadexVO>();
            }
            if (this.RolesAllowReadOriginal == null)
            {
                this.RolesAllowReadOriginal = new List<RoleTorvadexVO>();
            }
            if (this.RolesDenyWriteOriginal == null)
            {
                this.RolesDenyWriteOriginal = new List<RoleTorvadexVO>();
            }
            if (this.RolesTuplesExcluded == null)
            {
                this.RolesTuplesExcluded = new List<RoleTupleVO>();
            }
            if (this.RolesDynamic == null)
            {
                this.RolesDynamic = new List<RoleTorvadexVO>();
            }
        }

        #region Public Methods


        /// <summary>
        /// Indica si los roles dinamicos de un rol ya fueron cargados en memoria
        /// </summary>
        /// <param name="roleDynamic"></param>
        public bool IsRoleDynamicLoaded(RoleTorvadexVO roleDynamic)
        {
            return this._rolesDynamicLoaded.ContainsKey(roleDynamic);
        }

        /// <summary>
        /// Dictionary.Add throws if the role is already loaded or is null. Check
        /// IsRoleDynamicLoaded or call UnloadRoleDynamic first to replace an entry.
        /// </summary>
        public void LoadRoleDynamic(RoleTorvadexVO roleDynamic, List<RoleTorvadexVO> roles)
        {
            this._rolesDynamicLoaded.Add(roleDynamic, roles);
        }

        /// <summary>
        /// Does nothing when the role is not loaded.
        /// </summary>
        public void UnloadRoleDynamic(RoleTorvadexVO roleDynamic)
        {
            if (this._rolesDynamicLoaded.ContainsKey(roleDynamic))
            {
                this._rolesDynamicLoaded.Remove(roleDynamic);
            }
        }

        /// <summary>
        /// Returns null both when nothing is loaded for the role and when null was loaded for it.
        /// </summary>
        public List<RoleTorvadexVO> RetrieveRoleDynamicLoaded(RoleTorvadexVO roleDynamic)
        {
            if (this._rolesDynamicLoaded.ContainsKey(roleDynamic))
            {
                return this._rolesDynamicLoaded[roleDynamic];
            }

            return null;
        }

        #endregion
    }
}
