using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Consolidation;

namespace Torvadex.Torvadex.VO.Analysis
{
    /// <summary>
    /// VO that defines a drill-down. A drill-down is defined by a context of dimensions,
    /// a list of members to show and, more important, an action that will be
    /// executed when one of the members is accessed.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormDrillVO
    {
        #region ******** Attributes ********
        /// <summary>
        /// Context delimiting the cube from where data must be retrieved.
        /// This is a dictionary with dimension ID as key and a list with
        /// members unique ID as value.
        /// </summary>
        [DataMember]
        private Dictionary<string, List<string>> _context = new Dictionary<string, List<string>>();

        /// <summary>
        /// Drill-down type. Drill-downs types can be Up, Down or Formula. Unknown is a
        /// reserved value that indicate errors.
        /// </summary>
        [DataMember]
        private FormDrillActionType _type;

        /// <summary>
        /// Type of the drill-down action that will be taken when the user clicks in
        /// the new view.
        /// </summary>
        [DataMember]
        private FormDrillActionType _action;

        /// <summary>
        /// Dimension ID of the drill-down action that will be taken when the user clicks in
        /// the new view.
        /// </summary>
        [DataMember]
        private string _actionDimensionId = string.Empty;

        /// <summary>
        /// Selected member unique ID of the drill-down action that will be taken when the user 
        /// clicks in the new view.
        /// </summary>
        [DataMember]
        private string _actionMemberUniqueId = string.Empty;

        /// <summary>
        /// Selected member's hierarchy.
        /// </summary>
        [DataMember]
        private int? _actionHierarchyCode = null;

        /// <summary>
        /// Drill-down action index of View to drillthrough.
        /// </summary>
        [DataMember]
        private int _actionView;

        /// <summary>
        /// Dimension ID from where members will be taken in the new view.
        /// </summary>
        [DataMember]
        private string _viewDimensionId = string.Empty;

        /// <summary>
        /// List of members unique ID to show in the new view.
        /// </summary>
        [DataMember]
        private List<string> _view = new List<string>();

        /// <summary>
        /// List of contexts for each member to show in the new view.
        /// </summary>
        [DataMember]
        private List<Dictionary<string, List<string>>> _viewContext = new List<Dictionary<string, List<string>>>();

        /// <summary>
        /// List of operators for each member to show in the new view.
        /// </summary>
        [DataMember]
        private List<string> _viewOperator = new List<string>();

        /// <summary>
        /// List with texts of each member to show in the new view.
        /// </summary>
        [DataMember]
        private List<string> _viewText = new List<string>();

        /// <summary>
        /// List with tags of each member to show in the new view.
        /// </summary>
        [DataMember]
        private List<string> _viewTag = new List<string>();

        /// <summary>
        /// List with flags telling if each member to show in the new view is active of drill or not.
        /// </summary>
        [DataMember]
        private List<bool> _viewDrill = new List<bool>();

        /// <summary>
        /// Data to show in the new view. If no data, it will be marked as null.
        /// </summary>
        [DataMember]
        private List<decimal?> _viewData;

        /// <summary>
        /// Action code.
        /// </summary>
        [DataMember]
        private int? _actionCode = null;

        /// <summary>
        /// Drillthrough formula special code.
        /// </summary>
        [DataMember]
        private int? _actionFormulaSpecialCode;

        /// <summary>
        /// Application Code
        /// </summary>
        [DataMember]
        private int? _applicationCode;

        #endregion

        #region ******** Properties ********
        /// <summary>
        /// Drill-down type. Drill-downs types can be Up, Down or Formula. Unknown is a
        /// reserved value that indicate errors.
        /// </summary>
        public FormDrillActionType Type
        {
            // Setting Type alone leaves _action unchanged. Setting Action also overwrites Type, so
            // set Action first when both are assigned.
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Action to drillthrough.
        /// </summary>
        public FormDrillActionType Action
        {
            get { return _action; }
            // Action and Type stay equal after this setter. RemoveAction later clears _action but
            // resets _type only for Journal and DataLoad.
            set { _action = value; _type = value; }
        }

        /// <summary>
        /// Dimension ID of the drill-down action that will be taken when the user clicks in
        /// the new view.
        /// </summary>
        public string ActionDimensionId
        {
            get { return _actionDimensionId; }
            set { _actionDimensionId = value; }
        }

        /// <summary>
        /// Selected member's hierarchy code.
        /// </summary>
        public int? ActionHierarchyCode
        {
            get { return _actionHierarchyCode; }
            set { _actionHierarchyCode = value; }
        }

        /// <summary>
        /// Selected member unique ID of the drill-down action that will be taken when the user 
        /// clicks in the new view.
        /// </summary>
        public string ActionMemberUniqueId
        {
            get { return _actionMemberUniqueId; }
            set { _actionMemberUniqueId = value; }
        }

        /// <summary>
        /// Drill-down action index of View to drillthrough.
        /// </summary>
        public int ActionView
        {
            get { return _actionView; }
            set { _actionView = value; }
        }

        /// <summary>
        /// Action code.
        /// </summary>
        public int? ActionCode
        {
            get { return _actionCode; }
            set { _actionCode = value; }
        }

        /// <summary>
        /// Dimension ID from where members will be taken in the new view.
        /// </summary>
        public string ViewDimensionId
        {
            get { return _viewDimensionId; }
            set { _viewDimensionId = value; }
        }        

        /// <summary>
        /// Indicates wheter it has data or not.
        /// </summary>
        public bool HasData
        {
            // Null means "never loaded", which is different from an empty list. AddData and
            // AddDataAt create the list on first use, and ClearData sets it back to null.
            get { return _viewData != null; }
        }

        /// <summary>
        /// Data previously taken from server. If there's no data, it will be null.
        /// </summary>
        public List<decimal?> ViewData
        {
            get { return _viewData; }
        }

        /// <summary>
        /// Returns the number of context elements (dimensions) previously defined.
        /// </summary>
        public int CountContext
        {
            get { return _context.Count; }
        }

        /// <summary>
        /// Returns the number of view elements (members/texts) previously defined.
        /// </summary>
        public int CountView
        {
            get { return _view.Count; }
        }

        /// <summary>
        /// Retorna se já possui ou não o texto e dado de todas as células
        /// </summary>
        public bool HasViewsTextAndData
        {
            // True only when every view item has both a non-empty text and a data slot, even if
            // that slot holds null. An empty view (CountView 0) with an empty, non-null data list
            // counts as complete.
            get
            {
                #region Validação com os textos
                // _viewText is filled together with _view by AddView and emptied with it by
                // RemoveView and ClearView.
                if (_viewText.Count != CountView)
                {
                    return false;
                }
                #endregion

                #region Validação com os dados
                // Data must line up one-to-one with the view items. A padded or partial list from
                // AddDataAt fails this check until its length matches.
                if ((ViewData == null) ||
                    (ViewData.Count != CountView))
                {
                    return false;
                }
                #endregion

                #region Verificação dos itens
                // The counts already match here, so indexing _viewText by view index cannot go out
                // of range.
                for (int i = 0; i < CountView; i++)
                {
                    if (string.IsNullOrEmpty(_viewText[i]))
                    {
                        return false;
                    }
                }
                #endregion

                return true;
            }
        }

        /// <summary>
        /// Indica se o formdrill é especial ou não
        /// </summary>
        public bool IsSpecial
        {
            // Journal and DataLoad are the special types. RemoveAction resets Type only for these.
            get { return Type == FormDrillActionType.Journal || Type == FormDrillActionType.DataLoad; }
        }

        /// <summary>
        /// Código da fórmula especial que será utilizado para o DrillThrough.
        /// </summary>
        public int? ActionFormulaSpecialCode
        {
            get { return _actionFormulaSpecialCode; }
            set { _actionFormulaSpecialCode = value; }
        }

        /// <summary>
        /// Application Code
        /// </summary>
        public int? ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        #endregion

        #region ******** Construtor ********

        /// <summary>
        /// Creates a new FormDrillVO.
        /// </summary>
        public FormDrillVO()
        {

        }
        #endregion

        #region ******** Métodos ********

        /// <summary>
        /// Adds a dimension - member filter to the drill context.
        /// </summary>
        /// <param name="dimensionId">Dimension ID of the context to be added.</param>
        /// <param name="memberUniqueId">Member unique ID of the context to be added.</param>
        public void AddContext(string dimensionId, string memberUniqueId)
        {
            //If the dictionary does not contain the key
            if (!_context.ContainsKey(dimensionId))
            {
                //Adds a new item
                _context.Add(dimensionId, new List<string>());
            }

            //Gets the list associated to the dimension ID
            List<string> list = _context[dimensionId];
            //If the unique ID not exists
            if (!list.Contains(memberUniqueId))
            {
                //Adds the unique ID
                list.Add(memberUniqueId);
            }
        }

        /// <summary>
        /// Gets a filter informed by its index. Following indexes order filters that
        /// were set.
        /// </summary>
        /// <param name="index">Index of the context filter.</param>
        /// <param name="dimensionId">Dimension ID associated with the context filter.</param>
        /// <param name="membersUniqueId">List of members unique ID associated with the context filter.</param>
        public void GetContext(int index,
                                out string dimensionId,
                                out List<string> membersUniqueId)
        {
            // Default outputs for an index outside the context: the dimension is an empty string
            // and the member list is null. Callers must check for null.
            dimensionId = string.Empty;
            membersUniqueId = null;

            //Control the index
            int controller = 0;
            //Gets each element from the collection of contexts
            foreach (KeyValuePair<string, List<string>> kVP in _context)
            {
                //If the index is the index we are looking for
                if (controller == index)
                {
                    //Sets the dimension ID and the members unique ID
                    dimensionId = kVP.Key;
                    // This is the dictionary's own list, not a copy, so changes to it change the
                    // drill context.
                    membersUniqueId = kVP.Value;

                    // The index follows Dictionary enumeration order, and each call walks from the
                    // start. Looping over all indexes is therefore quadratic in CountContext.
                    break;
                }

                controller++;
            }
        }

        /// <summary>
        /// Gets the context by dimension ID.
        /// </summary>
        /// <param name="dimensionId">Dimension ID to get the context.</param>
        /// <returns>Returns null if the context does not exist.</returns>
        public List<string> GetContextValues(string dimensionId)
        {
            //If the dimension does not exist in the dictionary
            if (!_context.ContainsKey(dimensionId))
            {
                //Returns null
                return null;
            }

            //Returns the list of members unique ID
            return _context[dimensionId];
        }

        /// <summary>
        /// Cria o contexto a partir de um índice de uma view adicionando também os contextos padrões do formdrill.
        /// </summary>
        /// <param name="index">Índice da view</param>
        /// <returns>Contexto pronto com os valores para usar.</returns>
        private Dictionary<string, List<string>> CreateContext(int index)
        {
            // Builds the full filter for one clicked view item, with this precedence: the item's
            // own member on ViewDimensionId, then the item's view context, then the formdrill-wide
            // _context. A key already present is never overwritten.
            Dictionary<string, List<string>> context = new Dictionary<string, List<string>>();

            // Example: ViewDimensionId "Account" and item "A1"; view context Entity=[E1]; _context
            // Entity=[E0], Time=[T1]. The result is Account=[A1], Entity=[E1], Time=[T1].
            List<string> memberUniqueIds = new List<string>();
            memberUniqueIds.Add(this.GetViewMemberUniqueId(index));
            // Requires a valid index. GetViewMemberUniqueId throws when index is outside _view.
            context.Add(this.ViewDimensionId, memberUniqueIds);

            //Percorre as filhas para tratar os seu contextos
            int childContextCount = this.GetViewContextCount(index);
            // The count is zero when the item has no view context, so only the defaults below are
            // merged in.
            for (int j = 0; j < childContextCount; j++)
            {
                string dimensionId;
                List<string> childMemberUniqueIds;
                this.GetViewContextData(index, j, out dimensionId, out childMemberUniqueIds);

                // A view context entry for ViewDimensionId is skipped, so the clicked member
                // always wins on that dimension.
                if (!context.ContainsKey(dimensionId))
                {
                    // The list is shared with _viewContext, not copied. Changes made to the
                    // returned context reach this formdrill.
                    context.Add(dimensionId, childMemberUniqueIds);
                }
            }

            //Percorre os contextos padrões do formdrill para preencher os outros campos do contexto.
            foreach (KeyValuePair<string, List<string>> de in _context)
            {
                if (!context.ContainsKey(de.Key))
                {
                    // The default lists are shared with _context in the same way.
                    context.Add(de.Key, de.Value);
                }
            }

            // Enumeration order of the result follows insertion order of keys here, not any
            // dimension order.
            return context;
        }

        /// <summary>
        /// Adds a text to the drill-down view. This methods add an static text and
        /// no logic is associated to it.
        /// </summary>
        /// <param name="text">Text to add.</param>
        public void AddView(string text)
        {
            // A static text uses an empty dimension. If the view currently holds members of a
            // non-empty dimension, adding text clears them first, because the dimension changes.
            AddView(string.Empty, string.Empty, string.Empty, text, false);
        }

        /// <summary>
        /// Adds a text to the drill-down view. This methods add an static text and
        /// no logic is associated to it.
        /// </summary>
        /// <param name="text">Text to add.</param>
        /// <param name="tag">Tag to add.</param>
        /// <param name="canDrill">Can drill</param>
        public void AddView(string text, string tag, bool canDrill)
        {
            // Same as the text-only overload, except the tag and drill flag are given.
            AddView(string.Empty, string.Empty, string.Empty, text, canDrill, tag);
        }

        /// <summary>
        /// Adds a member filter to the drill-down. It is assumed that an operator "+"
        /// must be added.
        /// </summary>
        /// <param name="dimensionId">Dimension ID from where new members will be taken.</param>
        /// <param name="memberUniqueId">Member unique ID to add.</param>
        public void AddView(string dimensionId, string memberUniqueId)
        {
            // The operator is stored as an empty string.
            AddView(dimensionId, memberUniqueId, string.Empty);
        }

        /// <summary>
        /// Adds a member filter to the drill-down. It is assumed that an operator "+"
        /// must be added.
        /// </summary>
        /// <param name="dimensionId">Dimension ID from where new members will be taken.</param>
        /// <param name="memberUniqueId">Member unique ID to add.</param>
        /// <param name="memberOperator">Operator to be used.</param>
        public void AddView(string dimensionId, string memberUniqueId, string memberOperator)
        {
            // Member items default to drillable and to an empty text.
            AddView(dimensionId, memberUniqueId, memberOperator, string.Empty, true);
        }

        /// <summary>
        /// Adds a member filter to the drill-down. It is assumed that an operator "+"
        /// must be added.
        /// </summary>
        /// <param name="dimensionId">Dimension ID from where new members will be taken.</param>
        /// <param name="memberUniqueId">Member unique ID to add.</param>
        /// <param name="memberOperator">Operator to be used.</param>
        /// <param name="text">Text to show</param>
        /// <param name="canDrill">Flag telling if the item can drill or not.</param>
        public void AddView(string dimensionId, string memberUniqueId, string memberOperator, string text, bool canDrill)
        {
            AddView(dimensionId, memberUniqueId, memberOperator, text, canDrill, string.Empty);
        }

        /// <summary>
        /// Adds a member filter to the drill-down. It is assumed that an operator "+"
        /// must be added.
        /// </summary>
        /// <param name="dimensionId">Dimension ID from where new members will be taken.</param>
        /// <param name="memberUniqueId">Member unique ID to add.</param>
        /// <param name="memberOperator">Operator to be used.</param>
        /// <param name="text">Text to show</param>
        /// <param name="canDrill">Flag telling if the item can drill or not.</param>
        /// <param name="tag">Tag to use</param>
        public void AddView(string dimensionId, string memberUniqueId, string memberOperator, string text, bool canDrill, string tag)
        {
            //If this view is for a new dimension
            if (_viewDimensionId != dimensionId)
            {
                //Changes the dimension ID for the new items to be included
                ClearView();

                // Switching dimension discards all previous items and their contexts. _viewData is
                // not touched here. Use ClearData to reset it.
                _viewDimensionId = dimensionId;
            }

            //Adds the new view item
            _view.Add(memberUniqueId);
            // _view, _viewOperator, _viewText, _viewDrill and _viewTag grow together, one entry
            // per item. _viewContext is filled separately and may be shorter.
            _viewOperator.Add(memberOperator);
            _viewText.Add(text);
            _viewDrill.Add(canDrill);
            _viewTag.Add(tag);
        }

        /// <summary>
        /// Adiciona um contexto da view pelo índice informado.
        /// </summary>
        /// <param name="index">Índice da view que será adicionado o contexto.</param>
        /// <param name="dimensionId">Código da dimensão</param>
        /// <param name="memberUniqueId">Código uniquer da membro.</param>
        public void AddViewContext(int index, string dimensionId, string memberUniqueId)
        {
            //Se o array de viewcontext não contém o index especificado
            if (index >= _viewContext.Count)
            {
                //Preenche os elementos que faltam para chegar no index informado.
                for (int i = _viewContext.Count; i <= index; i++)
                {
                    // Pads with empty contexts up to the requested index. Example: with 1 context
                    // and index 3, three empty dictionaries are added and Count becomes 4. The
                    // index is not checked against CountView, so contexts can exist for items not
                    // yet added.
                    _viewContext.Add(new Dictionary<string, List<string>>());
                }
            }

            //Recupera o dictionary do contexto da view informada
            Dictionary<string, List<string>> viewContext = _viewContext[index];

            //Se é um nova dimensão, precisa adicionar o dimensionId e a lista dos memberUniqueId.
            if (!viewContext.ContainsKey(dimensionId))
            {
                // Several members per dimension are allowed, and AddViewContext keeps them free of
                // duplicates.
                viewContext.Add(dimensionId, new List<string>());
            }

            //Recupera a lista de memberUniqueId da dimensão
            List<string> viewMemberUniqueIds = viewContext[dimensionId];

            //Se o memberUniqueId informado ainda não foi adicionado então acrescenta na lista.
            if (!viewMemberUniqueIds.Contains(memberUniqueId))
            {
                // Duplicates are ignored, so the per-dimension member list behaves as a set.
                // IsEqualLists relies on this.
                viewMemberUniqueIds.Add(memberUniqueId);
            }
        }

        /// <summary>
        /// Clears views.
        /// </summary>
        public void ClearView()
        {
            // Clears every per-item list, including contexts. _viewData and _viewDimensionId are
            // kept.
            _view.Clear();
            _viewOperator.Clear();
            _viewContext.Clear();
            _viewText.Clear();
            _viewDrill.Clear();
            _viewTag.Clear();
        }

        /// <summary>
        /// Gets a member unique ID of a view item.
        /// </summary>
        /// <param name="index">Index of the view.</param>
        /// <returns>Member unique ID of the member view.</returns>
        public string GetViewMemberUniqueId(int index)
        {
            // Throws when index is outside the view. There is no guard here, unlike GetViewTag and
            // CanDrillView.
            return _view[index];
        }

        /// <summary>
        /// Retrieves a view index from a member unique ID.
        /// </summary>
        /// <param name="uniqueId">Member unique ID of a view item.</param>
        /// <returns>Index of view item from the unique ID.</returns>
        public int? GetViewMemberUniqueIdIndex(string uniqueId)
        {
            // Linear scan with ordinal string comparison. When duplicates exist, the first match
            // wins.
            for (int i = 0; i < _view.Count; i++)
            {
                if (_view[i] == uniqueId)
                {
                    return i;
                }
            }

            // Null means the member is not in the view. Index 0 is a valid result, so callers must
            // test HasValue.
            return null;
        }
        /// <summary>
        /// Gets a list of member unique ID of all view.
        /// </summary>
        /// <returns>List of member unique ID.</returns>
        public List<string> GetViewMembersUniqueId()
        {
            // Returns a copy, so changes to the result do not affect the view.
            List<string> list = new List<string>();
            //Adds all unique ID to the new list
            list.AddRange(this._view);

            //Returns the new list
            return list;
        }

        /// <summary>
        /// Gets a view member from the drill-down view.
        /// </summary>
        /// <param name="index">Index of the view item to access.</param>
        /// <param name="memberUniqueId">Member unique ID of the view item.</param>
        /// <param name="memberOperator">Operator of the view item.</param>
        /// <param name="data">Data of the view item.</param>
        public void GetViewMember(int index,
                                    out string memberUniqueId,
                                    out string memberOperator,
                                    out decimal? data)
        {
            memberUniqueId = _view[index];
            memberOperator = _viewOperator[index];
            // Requires data to be loaded. This line throws when _viewData is null or shorter than
            // the view.
            data = _viewData[index];
        }

        /// <summary>
        /// Gets a view member from the drill-down view.
        /// </summary>
        /// <param name="index">Index of the view item to access.</param>
        /// <param name="memberUniqueId">Member unique ID of the view item.</param>
        /// <param name="memberOperator">Operator of the view item.</param>
        public void GetViewMember(int index,
                                    out string memberUniqueId,
                                    out string memberOperator)
        {
            // Use this overload when no data has been loaded.
            memberUniqueId = _view[index];
            memberOperator = _viewOperator[index];
        }

        /// <summary>
        /// Retorna a quantidade de elementos do contexto da view informada pelo index.
        /// </summary>
        /// <param name="index">Index da view, onde será verificada a quantidades de contextos.</param>
        /// <returns>Quantidade de elementos do contexto</returns>
        public int GetViewContextCount(int index)
        {
            //Se o index não existe na viewContext, então não tem contexto para a view requerida, retorna zero
            if (index >= _viewContext.Count)
            {
                // Items beyond the padded _viewContext simply have no context, so they report zero
                // rather than throwing.
                return 0;
            }

            // An item padded by AddViewContext also reports zero, the same as an item with no
            // context at all.
            return _viewContext[index].Count;
        }

        /// <summary>
        /// Retorna os dados de um contexto especifico de uma view do FormDrill.
        /// </summary>
        /// <param name="index">Index da view</param>
        /// <param name="indexContext">Index do contexto que será retornado.</param>
        /// <param name="dimensionId">Código da dimension que será retornada.</param>
        /// <param name="membersUniqueId">Código único das memberUniqueIds que serão retornados.</param>
        public void GetViewContextData(int index, int indexContext, out string dimensionId, out List<string> membersUniqueId)
        {
            // Defaults returned when indexContext is beyond the item's dimensions: an empty
            // dimension and a null list.
            dimensionId = string.Empty;
            membersUniqueId = null;

            // Unlike the overload below, index is not range-checked. Callers must stay under
            // GetViewContextCount(index) > 0, or below _viewContext.Count.
            Dictionary<string, List<string>> context = _viewContext[index];

            //Cria o controle para percorrer os contextos.
            int controller = 0;
            foreach (KeyValuePair<string, List<string>> kVp in context)
            {
                if (controller == indexContext)
                {
                    dimensionId = kVp.Key;
                    membersUniqueId = kVp.Value;
                    // The order matches the enumeration of the item's dictionary, as in
                    // GetContext.
                    break;
                }
                controller++;
            }
        }

        /// <summary>
        /// Retorna os dados de um contexto especifico de uma view informada pelo dimensionId e index da View.
        /// </summary>
        /// <param name="index">Index da View</param>
        /// <param name="dimensionId">Código do dimensionId que será retornado.</param>
        /// <param name="membersUniqueId">Código único dos memberUniqueIds que será retornado.</param>
        public void GetViewContextData(int index, string dimensionId, out List<string> membersUniqueId)
        {
            // An item without a stored context yields null rather than throwing.
            if (index >= _viewContext.Count)
            {
                membersUniqueId = null;
                return;
            }

            Dictionary<string, List<string>> context = _viewContext[index];

            if (context.ContainsKey(dimensionId))
            {
                // Returns the shared list, not a copy.
                membersUniqueId = context[dimensionId];
                return;
            }

            membersUniqueId = null;
        }

        /// <summary>
        /// Gets a view item text.
        /// </summary>
        /// <param name="index">Index of the view to get the text.</param>
        /// <param name="text">Text of the view item</param>       
        public void GetViewTextData(int index, out string text, out decimal? data)
        {
            // Out-of-range indexes yield an empty text and null data, without throwing.
            text = string.Empty;
            data = null;

            if (index < 0 || index >= _viewText.Count)
            {
                return;
            }

            text = _viewText[index];

            if (_viewData != null)
            {
                // Only the text index is checked. A data list shorter than the view throws here.
                data = _viewData[index];
            }
        }

        /// <summary>
        /// Gets view item tag.
        /// </summary>
        /// <param name="index">Index of the view to get the tag.</param>
        /// <returns>Tag of the view item</returns>
        public string GetViewTag(int index)
        {
            // Out-of-range indexes yield an empty string, the same as an untagged item.
            if (index < 0 || index >= _viewTag.Count)
                return string.Empty;
            return _viewTag[index];
        }

        /// <summary>
        /// Check wheter a view item can be shown or not. Views items can be
        /// shown if all context has a defined member (different from "").
        /// </summary>
        /// <param name="index">Index of the view item to verify.</param>
        /// <returns>Wheter can be shown or not.</returns>
        public bool CanSeeView(int index)
        {
            //If no context
            if (_viewContext == null)
            {
                // An item is hidden only when one of its context members is null or empty. Missing
                // context means it is visible.
                return true;
            }

            //If the index is not from the context
            if (index >= _viewContext.Count)
            {
                // Items without a stored context are always visible.
                return true;
            }

            //Traverses all context dimensions for this member
            foreach (KeyValuePair<string, List<string>> kVP in _viewContext[index])
            {
                //Traverses all context member for this dimension
                foreach (string memberUniqueId in kVP.Value)
                {
                    //If one of them is empty
                    if (string.IsNullOrEmpty(memberUniqueId))
                    {
                        //Returns false
                        return false;
                    }
                }
            }

            //Returns true
            return true;
        }

        /// <summary>
        /// Check if the last view is reapeated.
        /// </summary>
        /// <returns>The result of checking.</returns>
        public bool IsLastViewRepeated()
        {
            //Sets the result
            bool result = false;

            //If number of views is greater than 1
            if (CountView > 1)
            {
                //Traverses all views
                for (int i = 0; i < CountView - 1; i++)
                {
                    //If the views are qual
                    if (IsViewsEqual(i, CountView - 1))
                    {
                        //Sets true
                        result = true;
                        // Only the last item is compared with the earlier ones. Earlier duplicates
                        // among themselves are not detected.
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if two views are equal or not.
        /// </summary>
        /// <param name="view1">The first view to check.</param>
        /// <param name="view2">The second view to check.</param>
        /// <returns>The result of checking.</returns>
        public bool IsViewsEqual(int view1, int view2)
        {
            // Items must share the same member and the same context to be equal. Operator, text,
            // tag and drill flag are ignored.
            if (_view[view1] != _view[view2]) return false;

            // Items with no stored context and items with a padded empty context both count 0, so
            // they compare as equal.
            int viewCountContext1 = GetViewContextCount(view1);
            int viewCountContext2 = GetViewContextCount(view2);

            if (viewCountContext1 != viewCountContext2)
                return false;

            // Both items have no context and the same member, so they are equal.
            if (viewCountContext1 == 0)
                return true;

            // With equal key counts, checking every key of the first item against the second is
            // enough to prove the key sets are identical.
            Dictionary<string, List<string>> contextDictionary2 = _viewContext[view2];

            foreach (KeyValuePair<string, List<string>> pair1 in _viewContext[view1])
            {
                if (!contextDictionary2.ContainsKey(pair1.Key))
                {
                    return false;
                }

                // Member lists are compared without regard to order.
                if (!(IsEqualLists(pair1.Value, contextDictionary2[pair1.Key])))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if two lists are equal or not.
        /// </summary>
        /// <param name="list1">The first list to check.</param>
        /// <param name="list2">The second list to check.</param>
        /// <returns>The result of checking.</returns>
        private bool IsEqualLists(List<string> list1, List<string> list2)
        {
            // Order-insensitive comparison: [a,b] equals [b,a]. It is exact only because
            // AddViewContext keeps lists free of duplicates. With duplicates, [a,a] would equal
            // [a,b].
            bool result = false;

            //If the have the same number elements
            if (list1.Count == list2.Count)
            {
                //Sets true
                result = true;

                //Traverses all list elements
                foreach (string e in list1)
                {
                    //If does not exists
                    if (!list2.Contains(e))
                    {
                        //Sets false
                        result = false;

                        //Break the loop
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Removes a view item from the collection.
        /// </summary>
        /// <param name="index">Index of the view item to be removed.</param>
        public void RemoveView(int index)
        {
            // Throws when index is outside _view.
            _view.RemoveAt(index);
            _viewOperator.RemoveAt(index);
            _viewText.RemoveAt(index);
            _viewDrill.RemoveAt(index);
            _viewTag.RemoveAt(index);
            // _viewContext may be shorter than the view, so it is trimmed only when it actually
            // holds this index.
            if (_viewContext.Count > index)
            {
                _viewContext.RemoveAt(index);
            }            
            // Data is removed at the same index so values stay aligned with the items. This throws
            // if the data list is shorter than index + 1.
            if (HasData)
            {
                _viewData.RemoveAt(index);
            }
        }

        /// <summary>
        /// Removes last view from collection.
        /// </summary>
        public void RemoveViewLast()
        {
            // Throws on an empty view, since the index becomes -1.
            RemoveView(CountView - 1);
        }

        /// <summary>
        /// Check if the item can be drilled or not.
        /// </summary>
        /// <param name="index">Index of the view item.</param>
        /// <returns>Drilling flag.</returns>
        public bool CanDrillView(int index)
        {
            // Out-of-range indexes are never drillable.
            if (index < 0 || index >= _viewDrill.Count)
            {
                return false;
            }

            return _viewDrill[index];
        }
        
        /// <summary>
        /// Clears all data from the collection to prepare for a new collection.
        /// </summary>
        public void ClearData()
        {
            // Back to the "no data" state. HasData becomes false and HasViewsTextAndData fails
            // until data is loaded again.
            _viewData = null;
        }

        /// <summary>
        /// Add data items.
        /// </summary>
        /// <param name="data">Data value to add.</param>
        public void AddData(decimal? data)
        {
            if (_viewData == null)
            {
                _viewData = new List<decimal?>();
            }

            // Values are appended in view order. The caller must add exactly one per item, in
            // sequence.
            _viewData.Add(data);
        }

        /// <summary>
        /// Add data items.
        /// </summary>
        /// <param name="data">Data value to add.</param>
        /// <param name="index">Index to use.</param>
        public void AddDataAt(int index, decimal? data)
        {
            //Se não existe as posições dos dados de até o index informado
            if (_viewData == null)
            {
                // Positions can be filled out of order.
                _viewData = new List<decimal?>();
            }

            // Pads with nulls up to the index. Example: on an empty list, index 2 gives [null,
            // null, data]. A negative index throws when assigned below.
            while (index >= _viewData.Count)
            {
                _viewData.Add(null);
            }

            _viewData[index] = data;
        }

        /// <summary>
        /// Removes the current drill down action.
        /// </summary>
        public void RemoveAction()
        {
            // Clears only the action fields. The view, the context and the data are kept.
            _action = FormDrillActionType.None;
            _actionDimensionId = string.Empty;
            _actionHierarchyCode = null;
            _actionMemberUniqueId = string.Empty;
            
            // Checked after _action is cleared, but IsSpecial reads Type, which still holds the
            // previous value.
            if (IsSpecial)
            {
                this.Type = FormDrillActionType.None;
            }
        }

        /// <summary>
        /// Define se o formdrill pode ou não executar uma fórmula.
        /// </summary>
        /// <param name="cube">Cube do formdrill.</param>
        /// <param name="consolidationScenarios">Cenários que dó poderão executar apenas uma determinada fórmula.</param>
        /// <param name="formDrillViewIndex">Indice do formdrill que foi clicado</param>
        /// <param name="formula">Fórmula que será testada</param>
        /// <param name="formulaContext">Contexto da fórmula</param>
        public bool IsFormDrillCalculatedByFormulaContext(CubeVO cube, List<ConsolidationScenarioVO> consolidationScenarios, int formDrillViewIndex, FormulaVO formula, Dictionary<string, List<string>> formulaContext)
        {
            // Decides whether a formula applies to a clicked cell. First the scenario and time
            // state of the cell must not be Closed. Then the formula's scenario type, if set, must
            // match. Finally, each formula dimension that is also in the cell's context must share
            // at least one member with it.
            string viewMemberUniqueId = this.GetViewMemberUniqueId(formDrillViewIndex);

            // The scenario and time members come from the clicked member when ViewDimensionId is
            // that dimension, otherwise from the first member in _context. Anything unresolved is
            // treated as Closed.
            ConsolidationScenarioType scenarioTypeYear = this.GetFormDrillConsolidationScenarioType(cube, viewMemberUniqueId, consolidationScenarios);

            //Caso o tipo do cenário seja fechado, então não realiza a fórmula
            if (scenarioTypeYear == ConsolidationScenarioType.Closed)
            {
                return false;
            }

            //Verifica se a fórmula não possui um tipo de cenário específico que se difere do cenário atual.
            bool sameConsolidationType = !formula.ConsolidationScenario.HasValue || (formula.ConsolidationScenario.Value == scenarioTypeYear);
            if (!sameConsolidationType)
            {
                return false;
            }

            // Cria o contexto para o formDrill gerados  pelo ponto clicado.
            Dictionary<string, List<string>> context = CreateContext(formDrillViewIndex);

            // Completa o context com os membros de outras hierarquias da dimensão da view clicada.
            cube.FillMultiHierarchyContexts(context);

            // Percorre os contextos da fórmula
            foreach (KeyValuePair<string, List<string>> de in formulaContext)
            {
                // Se o contexto das fórmulas existe no contexto do formdrill.
                if (context.ContainsKey(de.Key))
                {
                    // Formula dimensions absent from the cell context do not restrict the result.
                    // An empty formulaContext therefore returns true once the scenario checks
                    // pass.
                    bool exists = false;

                    // Percorre os memberUniqueIds do contexto da fórmula e verifica se a view clicada atende a regra.
                    foreach (string memberUniqueId in context[de.Key])
                    {
                        // Assignment inside the condition: exists keeps the last Contains result.
                        // The loop stops at the first member the formula accepts.
                        if (exists = de.Value.Contains(memberUniqueId))
                        {
                            // Example: cell Entity=[E1,E2] and formula Entity=[E2] pass, while
                            // formula Entity=[E3] fails.
                            break;
                        }
                    }

                    // Caso nenhum memberUniqueId foi encontrado no contexto da fórmula então a ela não deve ser calculada.
                    if (!exists)
                    {
                        return false;
                    }
                }
            }

            // Every shared dimension had at least one matching member.
            return true;
        }

        /// <summary>
        /// Retorna o tipo do cenário da célula do formDrill clicado.
        /// </summary>
        /// <param name="cube">Cube do formdrill</param>
        /// <param name="memberUniqueIdView">É o Member Unique Id do formdrill clicado.</param>
        /// <param name="consolidationScenarios">Lista dos cenários.</param>
        /// <returns>O tipo do cenário.</returns>
        private ConsolidationScenarioType GetFormDrillConsolidationScenarioType(CubeVO cube, string memberUniqueIdView, List<ConsolidationScenarioVO> consolidationScenarios)
        {
            // Any missing piece (scenario ID, time ID or a matching scenario entry) yields Closed,
            // so formulas are blocked rather than run on an unknown state.
            int? scenarioID = this.GetDimensionMemberID(cube.getScenarioDimension(), memberUniqueIdView);

            if (!scenarioID.HasValue)
            {
                // Se não existe o ID então está fechado.
                return ConsolidationScenarioType.Closed;
            }

            int? timeID = this.GetDimensionMemberID(cube.getTimeDimension(), memberUniqueIdView);

            if (!timeID.HasValue)
            {
                // Se não existe o ID então está fechado.
                return ConsolidationScenarioType.Closed;
            }

            // Uses the first entry that matches both scenario and time. Later duplicates are
            // ignored.
            ConsolidationScenarioVO cVO = consolidationScenarios.Find(delegate(ConsolidationScenarioVO cs)
                                    {
                                        return cs.Scenario == scenarioID.Value && cs.Time == timeID.Value;
                                    });

            // Se o cVO for null o cenário está fechado.
            return cVO == null ? ConsolidationScenarioType.Closed : cVO.Type;
        }

        /// <summary>
        /// Retorna o ID da memeber da dimension informada.
        /// </summary>
        /// <param name="dimension">Dimensão do member que será utilizado.</param>
        /// <param name="memberUniqueIdView">MemberUniqueId do formdrill clicado.</param>
        /// <returns>O ID da member</returns>
        private int? GetDimensionMemberID(DimensionVO dimension, string memberUniqueIdView)
        {
            string memberUniqueId = string.Empty;

            // IDs are compared as strings by ordinal equality.
            if (this.ViewDimensionId == dimension.getId())
            {
                memberUniqueId = memberUniqueIdView;
            }
            else
            {
                List<string> memberUniqueIds = this.GetContextValues(dimension.getId());
                if (memberUniqueIds == null || memberUniqueIds.Count == 0)
                {
                    return null;
                }

                // Only the first context member is used, even when the dimension has several.
                memberUniqueId = memberUniqueIds[0];
            }

            // Null here means the unique ID is not found in the dimension, and it is treated the
            // same as a missing ID.
            MemberVO month = dimension.getMemberByUniqueId(memberUniqueId);

            if (month == null)
            {
                return null;
            }

            int monthID;

            // Member IDs must be integer strings. Any other ID makes the cell count as Closed.
            if (int.TryParse(month.Id, out monthID))
            {
                return monthID;
            }

            return null;
        }

        /// <summary>
        /// Converts the Drill action to string.
        /// </summary>
        /// <param name="type">Type of drill.</param>
        /// <returns>String representation of the drill value.</returns>
        public static string DrillActionTypeToString(FormDrillActionType type)
        {
            // Short codes for the classic actions and full names for the driver actions.
            // DrillActionTypeFromString reverses this map, so both must change together.
            switch (type)
            {
                case FormDrillActionType.None:
                    return "N";
                case FormDrillActionType.Up:
                    return "U";
                case FormDrillActionType.Down:
                    return "D";
                case FormDrillActionType.Formula:
                    return "F";
                case FormDrillActionType.Journal:
                    return "J";
                case FormDrillActionType.DataLoad:
                    return "L";
                case FormDrillActionType.DriversAll:
                    return "DriversAll";
                case FormDrillActionType.DriversAllIncDataMembers:
                    return "DriversAllIncDataMembers";
                case FormDrillActionType.DriversEmpty:
                    return "DriversEmpty";
                case FormDrillActionType.DriversEmptyIncDataMembers:
                    return "DriversEmptyIncDataMembers";
                case FormDrillActionType.DriversValues:
                    return "DriversValues";
                default:
                    // Values outside the map are stored as "N", so they read back as None.
                    return "N";
            }
        }

        /// <summary>
        /// Converts a char into a drill action.
        /// </summary>
        /// <param name="type">Type of drill.</param>
        /// <returns>Enum representation of the string drill value.</returns>
        public static FormDrillActionType DrillActionTypeFromString(string type)
        {
            // Matching is case-sensitive. An unrecognised value, including null, becomes None.
            switch (type)
            {
                case "N":
                    return FormDrillActionType.None;
                case "U":
                    return FormDrillActionType.Up;
                case "D":
                    return FormDrillActionType.Down;
                case "F":
                    return FormDrillActionType.Formula;
                case "J":
                    return FormDrillActionType.Journal;
                case "L":
                    return FormDrillActionType.DataLoad;
                case "DriversAll":
                    return FormDrillActionType.DriversAll;
                case "DriversAllIncDataMembers":
                    return FormDrillActionType.DriversAllIncDataMembers;
                case "DriversEmpty":
                    return FormDrillActionType.DriversEmpty;
                case "DriversEmptyIncDataMembers":
                    return FormDrillActionType.DriversEmptyIncDataMembers;
                case "DriversValues":
                    return FormDrillActionType.DriversValues;
                default:
                    return FormDrillActionType.None;
            }
        }
        #endregion
    }

    /// <summary>
    /// VO que representa uma coleção de FormDrillVO.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormDrillCollectionVO
    {
        #region ******** Attributes ********

        /// <summary>
        /// Lista de FormDrill.
        /// </summary>
        [DataMember]
        private List<FormDrillVO> _formDrills = new List<FormDrillVO>();

        #endregion

        #region ******** Propriedades ********

        /// <summary>
        /// Retorna a quantidade de FormDrills na coleção.
        /// </summary>
        public Int32 Count
        {
            // A thin wrapper over a private list. Order of insertion is the drill order.
            get { return this._formDrills.Count; }
        }

        /// <summary>
        /// Indexador da coleção de FordDrill.
        /// </summary>
        /// <param name="index">Índice da FormDrill que será retornado.</param>
        /// <returns>FormDrill retornado.</returns>
        public FormDrillVO this[Int32 index]
        {
            // Throws when index is outside the collection.
            get { return this._formDrills[index]; }
        }

        #endregion

        #region ******** Construtor ********

        /// <summary>
        /// Inicializa uma instância da classe FormDrillCollectionVO.
        /// </summary>
        public FormDrillCollectionVO()
        {

        }

        #endregion

        #region ******** Métodos ********

        /// <summary>
        /// Insere um FormDrill na coleção.
        /// </summary>
        /// <param name="formDrill">FormDobject que será inserido.</param>
        public void Add(FormDrillVO formDrill)
        {
            this._formDrills.Add(formDrill);
        }

        /// <summary>
        /// Remove todos os FormDrill da coleção.
        /// </summary>
        public void Clear()
        {
            this._formDrills.Clear();
        }

        /// <summary>
        /// Remove o último FormDrill da coleção.
        /// </summary>
        public void RemoveLast()
        {
            // Throws on an empty collection, since the index becomes -1.
            this._formDrills.RemoveAt(this._formDrills.Count - 1);
        }

        /// <summary>
        /// Retorna o primeiro FormDrill da coleção a partir da posição informada, que possui
        /// drill ao invés de apenas zoom.
        /// </summary>
        /// <returns>Retorna o índice do FormDrill.</returns>
        public Int32? GetLastFormDrillActionIndex()
        {
            // Scans from the end, so it returns the most recent formdrill whose Action is not
            // None. Null means none of them has an action.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].Action != FormDrillActionType.None)
                {
                    // Only Action is checked, not Type.
                    return i;
                }
            }

            return null;
        }

        #endregion
    }
}
