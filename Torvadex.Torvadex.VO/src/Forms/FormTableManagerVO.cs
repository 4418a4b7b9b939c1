/*
 * Holds per-session caches keyed by an integer application code for roles, linked lists,
 * consolidation scenarios, scenario contexts, form tables and dimension relationships, plus two
 * caches keyed by MultiFormSourceVO for multi-form intersection tables and page filters. Most
 * groups follow one pattern: an Is...Loaded check, a Load... that stores the value, and a
 * Retrieve... that returns it or null when it is absent. The planned, closed and unopened scenario
 * lists are built from the full scenario list on first request and then kept, so LoadScenarios
 * must run before them. The two intersection caches are controlled by two separate flags, one for
 * writing and one for reading.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Consolidation;
using Torvadex.Torvadex.VO.DataLoad;
using Torvadex.Torvadex.VO.Security;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Every private field is a data member, so renaming or retyping a field changes the serialized
    /// form for both binary and data-contract serialization.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormTableManagerVO
    {
        /// <summary>
        /// Fixed at construction; the property exposes no public setter.
        /// </summary>
        [DataMember]
        private bool _useLazyLoadRolesDynamic; 

        /// <summary>
        /// Controls writes to the two MultiFormSourceVO caches. It defaults to false, so nothing is
        /// cached until a caller sets it.
        /// </summary>
        [DataMember]
        private bool _canCacheMultiFormTableIntersection;

        /// <summary>
        /// Controls reads from the MultiFormSourceVO caches. When it is false, the Is... checks
        /// report "not loaded" and the Retrieve... methods return null, even if entries exist.
        /// </summary>
        [DataMember]
        private bool _canUseCacheMultiFormTableIntersection;

        /// <summary>
        /// One RoleCacheVO per application code. An entry stays until UnloadRoles removes it.
        /// </summary>
        [DataMember]
        private Dictionary<int, RoleCacheVO> _roles = new Dictionary<int, RoleCacheVO>();

        [DataMember]
        private Dictionary<int, List<LinkedListVO>> _linkedLists = new Dictionary<int, List<LinkedListVO>>();

        [DataMember]
        private Dictionary<int, List<ConsolidationScenarioVO>> _scenarios = new Dictionary<int, List<ConsolidationScenarioVO>>();

        /// <summary>
        /// _scenariosPlanned, _scenariosClosed and _scenariosUnopened are views of _scenarios
        /// filtered by type. The matching Retrieve methods fill them lazily, and nothing in this
        /// class clears them.
        /// </summary>
        [DataMember]
        private Dictionary<int, List<ConsolidationScenarioVO>> _scenariosPlanned = new Dictionary<int, List<ConsolidationScenarioVO>>();

        [DataMember]
        private Dictionary<int, List<ConsolidationScenarioVO>> _scenariosClosed = new Dictionary<int, List<ConsolidationScenarioVO>>();

        [DataMember]
        private Dictionary<int, List<ConsolidationScenarioVO>> _scenariosUnopened = new Dictionary<int, List<ConsolidationScenarioVO>>();

        /// <summary>
        /// Per application code, maps a scenario type to a list of contexts, where each context
        /// maps a string to a list of strings. LoadScenarioContexts creates both levels on demand.
        /// </summary>
        [DataMember]
        private Dictionary<int, Dictionary<ConsolidationScenarioType, List<Dictionary<String, List<String>>>>> _scenariosContexts = new Dictionary<int, Dictionary<ConsolidationScenarioType, List<Dictionary<String, List<String>>>>>();

        /// <summary>
        /// Form tables accumulate per application code: LoadDataTable appends, and nothing here
        /// removes them.
        /// </summary>
        [DataMember]
        private Dictionary<int, List<FormTableVO>> _formTables = new Dictionary<int, List<FormTableVO>>();

        [DataMember]
        private Dictionary<int, List<DimensionRelationshipVO>> _dimensionRelationships = new Dictionary<int, List<DimensionRelationshipVO>>();

        /// <summary>
        /// Lookups use the default equality comparer of MultiFormSourceVO, so whether two sources
        /// reach the same entry depends on how that type defines equality.
        /// </summary>
        [DataMember]
        private Dictionary<MultiFormSourceVO, List<FormFilterVO>> _multiFormTableIntersectionPages = new Dictionary<MultiFormSourceVO, List<FormFilterVO>>();

        [DataMember]
        private Dictionary<MultiFormSourceVO, FormTableVO> _multiFormTableIntersectionTables = new Dictionary<MultiFormSourceVO, FormTableVO>();

        [DataMember]
        private bool _canLoadDetails = true; //Determina se uma management pode carregar detalhes de formulários

        /// <summary>
        /// Otimização de ativação da campanha de lazy loading dos membros dinâmicos no "RolesCacheVO"
        /// </summary>
        [DataMember]
        public bool UseLazyLoadRolesDynamic
        {
            get
            {
                return this._useLazyLoadRolesDynamic;
            }
            private set
            {
                this._useLazyLoadRolesDynamic = value;
            }
        }

        public bool CanCacheMultiFormTableIntersection
        {
            set
            {
                this._canCacheMultiFormTableIntersection = value;
            }
            get
            {
                return this._canCacheMultiFormTableIntersection;
            }
        }

        public bool CanUseCacheMultiFormTableIntersection
        {
            set
            {
                this._canUseCacheMultiFormTableIntersection = value;
            }
            get
            {
                return this._canUseCacheMultiFormTableIntersection;
            }
        }

        public bool CanLoadDetails
        {
            set
            {
                this._canLoadDetails = value;
            }
            get
            {
                return this._canLoadDetails;
            }
        }

        public FormTableManagerVO(bool useLazyLoadRolesDynamic = false)
        {
            _useLazyLoadRolesDynamic = useLazyLoadRolesDynamic; 
        }

        public bool IsRolesLoaded(int applicationCode)
        {
            return _roles.ContainsKey(applicationCode);
        }

        public void LoadRoles(int applicationCode, RoleCacheVO roles)
        {
            // Dictionary.Add throws ArgumentException if the code already has roles. Call
            // IsRolesLoaded first, or UnloadRoles to replace them.
            _roles.Add(applicationCode, roles);
        }

        public void UnloadRoles(int applicationCode)
        {
            if (_roles.ContainsKey(applicationCode))
            {
                _roles.Remove(applicationCode);
            }
        }

        public RoleCacheVO RetrieveRoles(int applicationCode)
        {
            // Returns null rather than throwing when the code was never loaded or has been
            // unloaded.
            if (_roles.ContainsKey(applicationCode))
            {
                return _roles[applicationCode];
            }
            return null;
        }

        public bool IsLinkedListsLoaded(int applicationCode)
        {
            return _linkedLists.ContainsKey(applicationCode);
        }

        public void LoadLinkedLists(int applicationCode, List<LinkedListVO> linkedLists)
        {
            // Throws on a second load for the same code. There is no unload for linked lists, so
            // the first list stays for the lifetime of this object.
            _linkedLists.Add(applicationCode, linkedLists);
        }

        public List<LinkedListVO> RetrieveLinkedLists(int applicationCode)
        {
            if (_linkedLists.ContainsKey(applicationCode))
            {
                return _linkedLists[applicationCode];
            }
            return null;
        }

        public bool IsScenariosLoaded(int applicationCode)
        {
            return _scenarios.ContainsKey(applicationCode);
        }

        public void LoadScenarios(int applicationCode, List<ConsolidationScenarioVO> scenarios)
        {
            // Throws on a second load for the same code. This is the source list that the typed
            // views filter, so it must be loaded before any RetrieveScenariosPlanned, Closed or
            // Unopened call for the same code, because those calls cache their first result.
            _scenarios.Add(applicationCode, scenarios);
        }

        public List<ConsolidationScenarioVO> RetrieveScenarios(int applicationCode)
        {
            if (_scenarios.ContainsKey(applicationCode))
            {
                return _scenarios[applicationCode];
            }
            return null;
        }

        public List<ConsolidationScenarioVO> RetrieveScenariosType(int applicationCode, ConsolidationScenarioType type)
        {
            // Maps each type to its cached view: Opened goes to the planned list, and any other
            // type value not listed here returns null.
            if (type == ConsolidationScenarioType.Opened)
            {
                return RetrieveScenariosPlanned(applicationCode);
            }
            else if (type == ConsolidationScenarioType.Closed)
            {
                return RetrieveScenariosClosed(applicationCode);
            }
            else if (type == ConsolidationScenarioType.Unopened)
            {
                return RetrieveScenariosUnopened(applicationCode);
            }

            return null;
        }

        public List<ConsolidationScenarioVO> RetrieveScenariosPlanned(int applicationCode)
        {
            // The first call filters _scenarios and stores the result. Later calls return that
            // same list instance, so any change a caller makes to it is seen by all later callers.
            // If scenarios were not loaded yet, the stored value is null and stays null for this
            // code.
            if (!_scenariosPlanned.ContainsKey(applicationCode))
            {
                _scenariosPlanned.Add(applicationCode, RetrieveScenariosInternal(applicationCode, ConsolidationScenarioType.Opened));
            }
            return _scenariosPlanned[applicationCode];
        }

        public List<ConsolidationScenarioVO> RetrieveScenariosClosed(int applicationCode)
        {
            if (!_scenariosClosed.ContainsKey(applicationCode))
            {
                _scenariosClosed.Add(applicationCode, RetrieveScenariosInternal(applicationCode, ConsolidationScenarioType.Closed));
            }
            return _scenariosClosed[applicationCode];
        }

        public List<ConsolidationScenarioVO> RetrieveScenariosUnopened(int applicationCode)
        {
            if (!_scenariosUnopened.ContainsKey(applicationCode))
            {
                _scenariosUnopened.Add(applicationCode, RetrieveScenariosInternal(applicationCode, ConsolidationScenarioType.Unopened));
            }
            return _scenariosUnopened[applicationCode];
        }

        private List<ConsolidationScenarioVO> RetrieveScenariosInternal(int applicationCode, ConsolidationScenarioType type)
        {
            // Null means no scenario list was loaded. An empty list means one was loaded but none
            // of its scenarios has the requested type.
            if (!_scenarios.ContainsKey(applicationCode))
            {
                return null;
            }
            List<ConsolidationScenarioVO> scenarioList = _scenarios[applicationCode];
            List<ConsolidationScenarioVO> scenariosType = new List<ConsolidationScenarioVO>();
            // Keeps source order. For example, types [Closed, Opened, Closed] filtered by Closed
            // yield the first and third scenarios.
            for (int i = 0; i < scenarioList.Count; i++)
            {
                ConsolidationScenarioVO scenario = scenarioList[i];
                if (scenario.Type == type)
                {
                    scenariosType.Add(scenario);
                }
            }
            return scenariosType;
        }

        #region LoadScenarioContext

        public bool IsScenarioContextsLoaded(int applicationCode, ConsolidationScenarioType type)
        {
            if (!_scenariosContexts.ContainsKey(applicationCode))
            {
                return false;
            }
            return _scenariosContexts[applicationCode].ContainsKey(type);
        }

        public void LoadScenarioContexts(int applicationCode, ConsolidationScenarioType type, List<Dictionary<String, List<String>>> contexts)
        {
            if (!_scenariosContexts.ContainsKey(applicationCode))
            {
                _scenariosContexts.Add(applicationCode, new Dictionary<ConsolidationScenarioType, List<Dictionary<String, List<String>>>>());
            }
            Dictionary<ConsolidationScenarioType, List<Dictionary<String, List<String>>>> app = _scenariosContexts[applicationCode];
            // A second load for a type that is already present is silently ignored, so the first
            // contexts list wins. There is no unload for contexts.
            if (!app.ContainsKey(type))
            {
                app.Add(type, contexts);
            }
        }

        public List<Dictionary<String, List<String>>> RetrieveScenarioContexts(int applicationCode, ConsolidationScenarioType type)
        {
            // Returns null when either the application code or the type has no contexts loaded.
            if (!_scenariosContexts.ContainsKey(applicationCode))
            {
                return null;
            }
            Dictionary<ConsolidationScenarioType, List<Dictionary<String, List<String>>>> app = _scenariosContexts[applicationCode];
            if (!app.ContainsKey(type))
            {
                return null;
            }
            return app[type];
        }

        #endregion
        public MemberVO GetMemberById(DimensionVO dimension, String memberCode)
        {
            // Delegates to the dimension without consulting this manager's caches. A null
            // dimension throws NullReferenceException.
            return dimension.getMemberById(memberCode);
        }

        public void LoadDataTable(int applicationCode, FormTableVO formTable)
        {
            // Unlike the other Load methods, this never throws on repeats. It creates the list on
            // first use and then appends, so loading the same table twice stores it twice.
            if(!_formTables.ContainsKey(applicationCode))
            {
                _formTables.Add(applicationCode, new List<FormTableVO>());
            }
            _formTables[applicationCode].Add(formTable);
        }

        public List<FormTableVO> RetrieveFormTables(int applicationCode)
        {
            if (_formTables.ContainsKey(applicationCode))
            {
                return _formTables[applicationCode];
            }
            return null;
        }

        public bool IsDimensionRelationshipsLoaded(int applicationCode)
        {
            return _dimensionRelationships.ContainsKey(applicationCode);
        }

        public void LoadDimensionRelationships(int applicationCode, List<DimensionRelationshipVO> dimensionRelationships)
        {
            // Throws if relationships are already loaded for the code. Call
            // UnloadDimensionRelationships first to replace them.
            _dimensionRelationships.Add(applicationCode, dimensionRelationships);
        }
   
        public void UnloadDimensionRelationships(int applicationCode)
        {
            if (_dimensionRelationships.ContainsKey(applicationCode))
            {
                _dimensionRelationships.Remove(applicationCode);
            }
        }

        public List<DimensionRelationshipVO> RetrieveDimensionRelationships(int applicationCode)
        {
            if (_dimensionRelationships.ContainsKey(applicationCode))
            {
                return _dimensionRelationships[applicationCode];
            }
            return null;
        }

        public bool IsMultiFormTableIntersectionTableLoaded(MultiFormSourceVO source)
        {
            // Reading depends only on CanUseCacheMultiFormTableIntersection. Entries written while
            // it was false still exist and become visible once it is set.
            if (!CanUseCacheMultiFormTableIntersection)
            {
                return false;
            }
            return _multiFormTableIntersectionTables.ContainsKey(source);
        }

        /// <summary>
        /// Carrega o cache de dados para uma combinação de MultiFormSourceVO (informações transacionadas).
        /// Esse método somente pode ser chamado pelo FormTableController. É o método que verifica se o cache
        /// pode ser utilizado.
        /// </summary>
        /// <param name="source">
        /// Fonte de informações da chamada. Esta referência será a chave dentro do banco do cache de dados.
        /// O MultiFormSourceVO contém os links transacionados entre os formulários.
        /// </param>
        /// <param name="formTable">
        /// Dados consulados anteriormente, para não ser mais necessário carregar todos os dados do 
        /// </param>
        public bool LoadMultiFormTableIntersectionTable(MultiFormSourceVO source, FormTableVO formTable)
        {
            // Writing depends only on CanCacheMultiFormTableIntersection. A false return tells the
            // caller that nothing was stored.
            if (!CanCacheMultiFormTableIntersection)
            {
                return false;
            }
            // The indexer overwrites any table already stored for an equal source instead of
            // throwing.
            _multiFormTableIntersectionTables[source] = formTable;
            return true;
        }

        public FormTableVO RetrieveMultiFormTableIntersectionTable(MultiFormSourceVO source)
        {
            // Going through the Is... check applies the read flag, so this returns null when
            // reading is disabled.
            if (!IsMultiFormTableIntersectionTableLoaded(source))
            {
                return null;
            }
            return _multiFormTableIntersectionTables[source];
        }

        public bool IsMultiFormTableIntersectionPagesLoaded(MultiFormSourceVO source)
        {
            if (!CanUseCacheMultiFormTableIntersection)
            {
                return false;
            }
            return _multiFormTableIntersectionPages.ContainsKey(source);
        }

        /// <summary>
        ///  Carrega o cache de dados para uma combinação de MultiFormSourceVO (informações transacionadas) com as páginas da tabela de formulário.
        ///  Esse método somente pode ser chamado pelo FormTableController. É o método que verifica se o cache
        ///  pode ser utilizado.
        /// </summary>
        /// <param name="source">
        /// Fonte de informações da chamada. Esta referência será a chave dentro do banco do cache de dados.
        /// O MultiFormSourceVO contém os links transacionados entre os formulários.
        /// </param>
        /// <param name="pages">
        /// Dados consulados anteriormente, para não ser mais necessário carregar todos os dados do 
        /// </param>
        public bool LoadMultiFormTableIntersectionPages(MultiFormSourceVO source, List<FormFilterVO> pages)
        {
            if (!CanCacheMultiFormTableIntersection)
            {
                return false;
            }
            // Overwrites any pages already stored for an equal source, and only when writing is
            // enabled.
            _multiFormTableIntersectionPages[source] = pages;
            return true;
        }

        public List<FormFilterVO> RetrieveMultiFormTableIntersectionPages(MultiFormSourceVO source)
        {
            if (!IsMultiFormTableIntersectionPagesLoaded(source))
            {
                return null;
            }
            // Returns null when reading is disabled or nothing is stored for the source.
            return _multiFormTableIntersectionPages[source];
        }
    }
}
