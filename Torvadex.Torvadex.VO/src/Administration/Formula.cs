using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Linq;
using Torvadex.Torvadex.VO.Forms;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Consolidation;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO.Administration
{
    #region FormulaSpecialVO

    /// <summary>
    /// Esta classe trata de fórmulas especiais e não suporta transporte em MVC, às vezes por não poder serializar de maneira satisfatória, às vezes por não estar adequada as necessidades.
    /// </summary>
    [Serializable]
    public class FormulaSpecialVO
    {
        #region Variables

        private FormulaVO formulaOriginal;

        private string error;

        private string formula;

        private FormulaSpecialItemMemberVO leftMember;

        private FormulaSpecialItemOperandVO leftOperand;

        private FormulaSpecialBlockVO block;

        private string _blockText;

        private bool _allowPersistZero;

        [NonSerialized]
        private bool? _mustPersistZero;

        [NonSerialized]
        private bool? _allowFilterScenarioType;

        #endregion

        #region Properties

        /// <summary>
        /// Fórmula persistida que representa essa fórmula de alto nível.
        /// </summary>
        public FormulaVO FormulaOriginal
        {
            get
            {
                return formulaOriginal;
            }

            set
            {
                formulaOriginal = value;
            }
        }

        /// <summary>
        /// Indica se ocorreu erro ao executar essa fórmula.
        /// </summary>
        public string Error
        {
            get
            {
                return error;
            }

            set
            {
                error = value;
            }
        }

        /// <summary>
        /// Código fonte da fórmula.
        /// </summary>
        public string Formula
        {
            get
            {
                return formula;
            }

            set
            {
                formula = value;
            }
        }

        /// <summary>
        /// Membro de National da fórmula 
        /// </summary>
        public FormulaSpecialItemMemberVO LeftMember
        {
            get
            {
                return leftMember;
            }

            set
            {
                leftMember = value;
            }
        }

        /// <summary>
        /// Membro de Form da fórmula 
        /// </summary>
        public FormulaSpecialItemOperandVO LeftOperand
        {
            get
            {
                return leftOperand;
            }

            set
            {
                leftOperand = value;
            }
        }

        /// <summary>
        /// Corpo da fórmula.
        /// </summary>
        public FormulaSpecialBlockVO Block
        {
            get
            {
                // Created lazily with this formula as owner, so the getter never returns null and
                // the new block can reach its formula.
                if (block == null)
                    block = new FormulaSpecialBlockVO(this);
                return block;
            }

            set
            {
                block = value;
                // Keeps the back reference consistent: an assigned block always points to the
                // formula that holds it.
                block.FormulaSpecial = this;
            }
        }

        public string BlockText
        {
            get
            {
                return _blockText;
            }

            set
            {
                _blockText = value;
            }
        }

        private bool _executeOnlyWhereHasData = true;

        public bool ExecuteOnlyWhereHasData
        {
            get
            {
                return _executeOnlyWhereHasData;
            }

            set
            {
                _executeOnlyWhereHasData = value;
            }
        }

        public bool HasIteration
        {
            get
            {
                return block.HasIteration;
            }
        }

        public bool AllowPersistZero
        {
            get
            {
                return _allowPersistZero;
            }

            set
            {
                _allowPersistZero = value;
            }
        }

        #endregion

        #region Constructor

        public FormulaSpecialVO()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clona a formula e todas as variáveis internas.
        /// </summary>
        /// <returns></returns>
        public FormulaSpecialVO Clone()
        {
            // Copies the text, error, block items, left side and flags into a new instance.
            // FormulaOriginal must be set, since it is cloned unconditionally.
            FormulaSpecialVO formulaClone = new FormulaSpecialVO();
            formulaClone.FormulaOriginal = FormulaOriginal.Clone();
            formulaClone.Error = Error;
            formulaClone.Formula = Formula;
            // Atribui o bloco
            foreach (FormulaSpecialItemVO item in Block)
            {
                formulaClone.Block.Add(item.Clone(formulaClone.Block));
            }
            // Atribui o membro desconhecido
            if (LeftMember != null)
                formulaClone.LeftMember = (FormulaSpecialItemMemberVO)LeftMember.Clone(formulaClone.Block);
            // Atribui o operando desconhecido
            if (LeftOperand != null)
                formulaClone.LeftOperand = (FormulaSpecialItemOperandVO)LeftOperand.Clone(formulaClone.Block);

            formulaClone.BlockText = BlockText;
            formulaClone.ExecuteOnlyWhereHasData = ExecuteOnlyWhereHasData;
            formulaClone.AllowPersistZero = AllowPersistZero;
            return formulaClone;
        }

        /// <summary>
        /// Retorna a lista de dimensões usadas na fórmula. Dimension tipo conta deve ser sempre a primeira da lista de retorno.
        /// </summary>
        /// <returns>Lista de dimensões usada na fórmula</returns>
        public List<DimensionVO> GetAllDimensions()
        {
            // Dimensions are listed in the order they first appear while walking the block
            // depth-first; each dimension appears once.
            List<DimensionVO> listDimensions = new List<DimensionVO>();

            GetAllDimensions(listDimensions, this.Block);

            return listDimensions;
        }

        /// <summary>
        /// Análise de possíveis dimensões encadeadas para montar a lista de dimensões
        /// </summary>
        /// <param name="buffer">Lista onde serão postas as dimensões</param>
        /// <param name="block">Bloco de análise recursiva</param>
        private void GetAllDimensions(List<DimensionVO> buffer, FormulaSpecialBlockVO block)
        {
            foreach (FormulaSpecialItemVO item in block)
            {
                // Nested blocks are walked recursively; items that are neither blocks nor members
                // add no dimensions.
                if (item.IsBlock)
                    GetAllDimensions(buffer, item as FormulaSpecialBlockVO);
                else if (item.IsMember)
                    GetAllDimensions(buffer, item as FormulaSpecialItemMemberVO);
            }
        }

        private void GetAllDimensions(List<DimensionVO> buffer, FormulaSpecialItemMemberVO member)
        {
            for (int i = 0; i < member.Count; i++)
            {
                DimensionVO dimension = member.GetDimension(i);
                // Contains prevents duplicates when several members share a dimension, e.g. two
                // account members add the account dimension once.
                if (!buffer.Contains(dimension))
                {
                    buffer.Add(dimension);
                }
            }
        }

        /// <summary>
        /// Método verifica se uma dimensão é usada na fórmula
        /// </summary>
        /// <param name="dimension">Dimensão que será verificada</param>
        /// <returns>Lista de UseMemberType</returns>
        public bool IsDimensionUsed(DimensionVO dimension)
        {
            // The left side is read according to the formula type: SPECIAL uses LeftMember and
            // Form uses LeftOperand. For any other type only the block is checked.
            if (this.FormulaOriginal.Type == FormulaType.SPECIAL)
            {
                if (this.LeftMember.GetDimensionIndex(dimension) != null)
                    return true;
            }
            else if (this.FormulaOriginal.Type == FormulaType.Form)
            {
                if (this.LeftOperand.GetItemDimensionByDimension(dimension) != null)
                    return true;
            }

            if (this.Block.IsDimensionUsed(dimension))
                return true;
            return false;
        }

        /// <summary>
        /// Verifica se um membro existe na formula.
        /// </summary>
        /// <param name="member">Membro a ser localizado.</param>
        /// <returns>Retorna verdadeiro caso o membro exista na formula.</returns>
        public Boolean Contains(MemberVO member)
        {
            return this.Block.Contains(member);
        }

        /// <summary>
        /// Obter o índice de um item da fórmula que não possui a dimensão informada.
        /// </summary>
        /// <param name="dimension">Dimensão a ser buscada.</param>
        /// <returns>Retorna o índice de um item da fórmula que não possui a dimensão informada.</returns>
        public int GetIndexFirstItemWhithoutDimension(DimensionVO dimension)
        {
            // The index counter is passed by reference so the recursive walk over nested blocks
            // numbers the member items in one running sequence.
            int index = 0;
            int? indexLocated = this.block.GetIndexFirstItemWhithoutDimension(dimension, ref index);

            // When no item lacks the dimension the result is 0, which is the same value as a match
            // on the first item.
            if (indexLocated.HasValue)
                return indexLocated.Value;

            return 0;
        }

        /// <summary>
        /// Obter todos os índices dos itens da fórmula que não possuem a dimensão informada.
        /// </summary>
        /// <param name="dimension">Dimensão a ser buscada.</param>
        /// <returns>Retorna todos os índices dos itens da fórmula que não possuem a dimensão informada. Caso todas as dimensões estão presentes retorna uma lista contendo todos os índices.</returns>
        public List<int> GetIndexAllItemsWhithoutDimension(DimensionVO dimension)
        {
            List<int> indexes = new List<int>();
            int index = 0;
            this.block.GetIndexAllItemsWhithoutDimension(dimension, ref index, indexes);
            // An empty result is replaced by every item index, e.g. a block with 3 member items
            // and all dimensions present returns [0, 1, 2].
            if (indexes.Count == 0)
            {
                int count = this.block.GetItemMembers().Count;
                for (int i = 0; i < count; i++)
                {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        /// <summary>
        /// Obter a lista de membros usados na formula de determinada dimensão
        /// </summary>
        /// <param name="dimension">Dimensão a ser analisada</param>
        /// <returns>Retorna a lista de membros usados</returns>
        public List<MemberVO> GetFormulaMembers(DimensionVO dimension)
        {
            List<MemberVO> list = new List<MemberVO>();
            this.block.GetFormulaMembers(dimension, list);
            return list;
        }

        /// <summary>
        /// Cria o contexto. Contexto é a definição dos membros selecionados, na ordem das dimensões disponíveis no cubo. 
        /// Cada posição corresponde a uma dimensão, e cada valor é uma lista de membros (que podem ser tanto os originais, 
        /// ou os de dados, dependendo de escolha do usuário).
        /// </summary>
        /// <param name="cube"></param>
        /// <returns></returns>
        public Dictionary<string, List<string>> CreateContext(CubeVO cube)
        {
            Dictionary<string, List<string>> context = new Dictionary<string, List<string>>();

            // Builds one entry per left-member position, keyed by dimension id, each holding a
            // single unique id. Dictionary.Add throws if two positions share the same dimension.
            for (int i = 0; i < LeftMember.Count; i++)
            {
                DimensionVO dimension = LeftMember.GetDimension(i);
                MemberVO member = LeftMember.GetMember(i);

                // Each position decides on its own whether the data-member id or the plain member
                // id is used.
                bool membersAreData = LeftMember.IsMemberDataMember(i);

                context.Add(dimension.getId(), new List<string>() { membersAreData ? member.GenerateUniqueIdDataMember(dimension) : member.GenerateUniqueId(dimension) });
            }

            return context;
        }

        /// <summary>
        /// Caso seja necessário o armazenamento dos dados Zeros, como forma de notificar o servidor sobre a alteração das informações dos dados abertos, para geração de relatórios com informações atualizadas. 
        /// Propriedade que define se a aplicação tem de persistir o valor zerado da formula, obrigatório para formulas Special.
        /// </summary>
        public bool MustPersistZero(ScopeVO scopeLeftMember)
        {
            // The result is cached on the first call, so the scope passed first decides it and
            // later calls return that value whatever scope they pass. The cache field is not
            // serialized, so a deserialized copy computes it again.
            if (!_mustPersistZero.HasValue)
            {
                _mustPersistZero = MustPersistZeroInternal(scopeLeftMember);
            }

            return _mustPersistZero.Value;
        }

        private bool MustPersistZeroInternal(ScopeVO scopeLeftMember)
        {
            // Only the first account dimension in the scope decides; non-account dimensions yield
            // null and the loop moves on. A scope without an account dimension gives false.
            foreach (ScopeDimensionVO scopeDimensionLeftMember in scopeLeftMember)
            {
                bool? mustPersistZero = MustPersistZero(scopeDimensionLeftMember);

                if (mustPersistZero.HasValue)
                {
                    return mustPersistZero.Value;
                }
            }

            return false;
        }

        private bool? MustPersistZero(ScopeDimensionVO scopeDimensionLeftMember)
        {
            DimensionVO dimensionLeftMember = scopeDimensionLeftMember.Dimension;

            if (!dimensionLeftMember.isAccount())
            {
                return null;
            }

            List<MemberVO> membersInScope = scopeDimensionLeftMember.GetAllMembersInScope();

            // An account dimension with no members in scope means zeros are not persisted.
            if (membersInScope.Count == 0)
            {
                return false;
            }

            // Zeros are persisted only if every member in scope uses one of the four first/last
            // aggregations, compared against the names for the dimension's culture. A single
            // member with any other aggregation gives false.
            foreach (MemberVO memberInScope in membersInScope)
            {
                string aggregationFunction = memberInScope.GetPropertyValue(AttributeVO.getDefaultAggregationFunction());

                if ((aggregationFunction != CubeVO.GetAggregationFunctionLastNonEmpty(dimensionLeftMember.Culture))
                    && (aggregationFunction != CubeVO.GetAggregationFunctionFirstNonEmpty(dimensionLeftMember.Culture))
                    && (aggregationFunction != CubeVO.GetAggregationFunctionFirstChild(dimensionLeftMember.Culture))
                    && (aggregationFunction != CubeVO.GetAggregationFunctionLastChild(dimensionLeftMember.Culture)))
                {
                    return false;
                }
            }

            return true;
        }

        public bool GetAllowFilterScenarioType(DimensionVO dimensionScenario, DimensionVO dimensionTime)
        {
            // Cached on the first call like MustPersistZero, so the scenario and time dimensions
            // passed first decide the result for the life of this instance.
            if (!_allowFilterScenarioType.HasValue)
            {
                _allowFilterScenarioType = GetAllowFilterScenarioTypeInternal(dimensionScenario, dimensionTime);
            }

            return _allowFilterScenarioType.Value;
        }
        private bool GetAllowFilterScenarioTypeInternal(DimensionVO dimensionScenario, DimensionVO dimensionTime)
        {
            // Filtering by scenario type is allowed only for a plain formula: any iteration,
            // function, lag, last-non-empty, load, mapping, aggregate, selector, table or
            // application data call, or use of the scenario or time dimension, turns it off.
            if (this.block.HasIteration)
            {
                return false;
            }

            if (this.block.HasFunction)
            {
                return false;
            }

            if (this.block.HasLag)
            {
                return false;
            }

            if (this.block.HasLastNonEmpty)
            {
                return false;
            }

            if (this.block.HasLoadData)
            {
                return false;
            }

            if (this.block.HasMapping)
            {
                return false;
            }

            if (this.block.HasAggregate)
            {
                return false;
            }

            if (this.block.HasSelector)
            {
                return false;
            }

            if (this.IsDimensionUsed(dimensionScenario))
            {
                return false;
            }

            if (this.IsDimensionUsed(dimensionTime))
            {
                return false;
            }

            if (this.block.HasGetDataTableData)
            {
                return false;
            }

            if (this.block.HasGetApplicationData)
            {
                return false;
            }

            return true;
        }

        public string GetFriendlyFormulaText(DimensionVO dimension)
        {
            // Only the first left member is named in the text; an empty left member gives an empty
            // string.
            if (this.leftMember.Count > 0)
            {
                StringBuilder sb = new StringBuilder();

                MemberVO memberLeftSide = this.leftMember.GetMember(0);

                sb.AppendFormat("{0} = {1}", memberLeftSide.getName(), block.GetFriendlyFormulaText(dimension));

                return sb.ToString();
            }

            return String.Empty;
        }

        /// <summary>
        /// Texto amigável de uma fórmula.
        /// </summary>
        /// <returns></returns>
        public string GetFriendlyFormulaText()
        {
            StringBuilder output = new StringBuilder();
            // LeftMember takes precedence over LeftOperand; with neither set only the block text
            // is returned.
            if (LeftMember != null)
            {
                output.AppendFormat("{0} = ", LeftMember.GetFriendlyFormulaText());
            }
            else if (LeftOperand != null)
            {
                output.AppendFormat("{0} = ", LeftOperand.GetFriendlyFormulaText());
            }
            output.Append(Block.GetFriendlyFormulaText());
            return output.ToString();
        }

        /// <summary>
        /// Obter o código da fórmula, sem resolver o nome dos membros.
        /// </summary>
        /// <returns>Retorna o texto da formula.</returns>
        public String GetFormulaText()
        {
            // A null cube yields the text without resolving member names.
            return GetFormulaText(null);
        }

        /// <summary>
        /// Obter o texto da fórmula.
        /// </summary>
        /// <param name="cube">Cubo onde será usado a formula.</param>
        /// <returns>Retorna o texto da formula.</returns>
        public String GetFormulaText(CubeVO cube)
        {
            StringBuilder output = new StringBuilder();
            if (LeftMember != null)
            {
                output.AppendFormat("{0} = ", LeftMember.GetFormulaText());
            }
            else if (LeftOperand != null)
            {
                output.AppendFormat("{0} = ", LeftOperand.GetFormulaText());
            }
            output.Append(this.Block.GetFormulaText(cube));
            return output.ToString();
        }

        /// <summary>
        /// Retornar a fromula da memória com textos de alto nivel a partir da formula encontrada no Codigo. Esse texto é retornado com os ID dos membros.
        /// </summary>
        /// <returns>Retorna a formula da memoria.</returns>
        public string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder output = new StringBuilder();
            if (LeftMember != null)
            {
                output.AppendFormat("{0} = ", LeftMember.GetTextHighLevel(cube));
            }
            else if (LeftOperand != null)
            {
                output.AppendFormat("{0} = ", LeftOperand.GetTextHighLevel(cube));
            }
            output.Append(this.Block.GetTextHighLevel(cube));
            return output.ToString();
        }

        #endregion
    }
    #endregion
    #region FormulaVO
    [DataContract]
    [Serializable]
    public class FormulaVO
    {
        /// <summary>
        /// Cria uma nova formula
        /// </summary>
        public FormulaVO()
        {
            // The parameterless constructor makes a MEMBER formula; the PropertyVO constructor
            // leaves Type at the enum default.
            Type = FormulaType.MEMBER;
            this.ScopeFilters = new List<FormFilterVO>();
        }

        public FormulaVO(PropertyVO property)
        {
            this.Property = property;
            this.ScopeFilters = new List<FormFilterVO>();
        }

        [DataMember]
        private bool autoExecutable = true;

        public bool AutoExecutable
        {
            get { return autoExecutable; }
            set { autoExecutable = value; }
        }

        [DataMember]
        private bool executedInLeafMembers;

        public bool ExecutedInLeafMembers
        {
            get
            {
                return executedInLeafMembers;
            }

            set
            {
                executedInLeafMembers = value;
            }
        }

        [DataMember]
        private bool executeOnlyInPlannedScenario;

        public bool ExecuteOnlyInPlannedScenario
        {
            get
            {
                return executeOnlyInPlannedScenario;
            }

            set
            {
                executeOnlyInPlannedScenario = value;

                // Planned and realized flags are kept mutually exclusive: turning one on turns the
                // other off. Turning one off does not change the other.
                if (executeOnlyInPlannedScenario)
                {
                    executeOnlyInRealizedScenario = false;
                }
            }
        }

        [DataMember]
        private bool executeOnlyInRealizedScenario;

        public bool ExecuteOnlyInRealizedScenario
        {
            get
            {
                return executeOnlyInRealizedScenario;
            }

            set
            {
                executeOnlyInRealizedScenario = value;

                if (executeOnlyInRealizedScenario)
                {
                    executeOnlyInPlannedScenario = false;
                }
            }
        }

        [DataMember]
        private string description;

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        [NonSerialized]
        [XmlIgnore]
        private FormulaSpecialVO _formulaSpecial;
        /// <summary>
        /// Retorna a formula special da fórmula.
        /// </summary>
        [XmlIgnore]
        public FormulaSpecialVO FormulaSpecial
        {
            get
            {
                return _formulaSpecial;
            }

            set
            {
                _formulaSpecial = value;
            }
        }

        [DataMember]
        private string formulaUsingIds;

        public string FormulaUsingIds
        {
            get
            {
                return formulaUsingIds;
            }

            set
            {
                formulaUsingIds = value;
            }
        }

        [DataMember]
        private string formulaUsingNames;

        public string FormulaUsingNames
        {
            get
            {
                return formulaUsingNames;
            }

            set
            {
                formulaUsingNames = value;
            }
        }

        [DataMember]
        private int? _groupCode;
        /// <summary>
        /// Group code that identify which formulas belongs to the same context. In the administration module, it's used to represent a chapter. 
        /// </summary>
        public int? GroupCode
        {
            get
            {
                return _groupCode;
            }

            set
            {
                _groupCode = value;
            }
        }

        /// <summary>
        /// Verifica se algum filtro de escopo esta marcado
        /// </summary>
        public bool HasScope
        {
            get
            {
                // A scope counts as set only when some filter has at least one member or
                // attribute; filters that are present but empty do not count.
                foreach (FormFilterVO formFilter in ScopeFilters)
                {
                    if (formFilter.Members.Count > 0 || formFilter.Attributes.Count > 0)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// grava a propriedade
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private PropertyVO property;
        [XmlIgnore]
        public PropertyVO Property
        {
            get
            {
                return property;
            }

            set
            {
                property = value;
            }
        }

        [DataMember]
        private System.Nullable<int> _code;
        public System.Nullable<int> Code
        {
            get
            {
                return _code;
            }

            set
            {
                _code = value;
            }
        }
        [DataMember]
        private string _text;
        public string Text
        {
            get
            {
                return _text;
            }

            set
            {
                _text = value;
            }
        }

        [DataMember]
        private string _textID;
        public string TextID
        {
            get
            {
                return _textID;
            }

            set
            {
                _textID = value;
            }
        }
        /// <summary>
        /// grava a dimensão de uma fórmula spacial
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private DimensionVO dimension;
        [XmlIgnore]
        public DimensionVO Dimension
        {
            get
            {
                return dimension;
            }

            set
            {
                dimension = value;
            }
        }
        /// <summary>
        /// Grava o membro de assinalamento
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private MemberVO member;
        [XmlIgnore]
        public MemberVO Member
        {
            get
            {
                return member;
            }

            set
            {
                member = value;
            }
        }

        /// <summary>
        /// Grava o tipo da fórmula
        /// </summary>
        [DataMember]
        private FormulaType type;
        public FormulaType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Retorna se é uma fórmula linguagem Special
        /// </summary>
        public bool IsFormulaSpecial
        {
            get
            {
                return this.Type == FormulaType.SPECIAL || this.Type == FormulaType.Form;
            }
        }
        /// <summary>
        /// grava o nome da fórmula
        /// </summary>
        [DataMember]
        private string name;
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// grava a ordem de execução da fórmula
        /// </summary>
        [DataMember]
        private int position;
        public int Position
        {
            get
            {
                return position;
            }

            set
            {
                position = value;
            }
        }

        /// <summary>
        /// grava os filtros
        /// </summary>
        [DataMember]
        private List<FormFilterVO> scopeFilters;
        public List<FormFilterVO> ScopeFilters
        {
            get
            {
                return scopeFilters;
            }

            set
            {
                scopeFilters = value;
            }
        }

        /// <summary>
        /// Grava o corpo da fórmula. Utilizada em fórmulas tipo Special 
        /// </summary>
        private FormulaSpecialBlockVO block;
        public FormulaSpecialBlockVO Block
        {
            get
            {
                if (block == null)
                    block = new FormulaSpecialBlockVO();
                return block;
            }
            set
            {
                block = value;
            }
        }

        /// <summary>
        /// Verificar se a fórmula cálcula apenas nos cenários planejados.
        /// </summary>
        public ConsolidationScenarioType? ConsolidationScenario
        {
            get
            {
                // Maps the two exclusive flags to a scenario type; with neither set the result is
                // null, meaning no restriction.
                if (ExecuteOnlyInPlannedScenario && !ExecuteOnlyInRealizedScenario)
                {
                    return ConsolidationScenarioType.Opened;
                }

                if (!ExecuteOnlyInPlannedScenario && ExecuteOnlyInRealizedScenario)
                {
                    return ConsolidationScenarioType.Unopened;
                }

                return null;
            }
        }

        [DataMember]
        private bool _executeInAggregations;

        /// <summary>
        /// Executar a fórmula ao atualizar valores nos níveis de consolidação (agregados). 
        /// </summary>
        public bool ExecuteInAggregations
        {
            get
            {
                return _executeInAggregations;
            }

            set
            {
                _executeInAggregations = value;
            }
        }

        [DataMember]
        private bool _executeInLeaves;

        /// <summary>
        /// Executar a fórmula ao atualizar valores nos níveis mais baixos (folhas) das hierarquias.
        /// </summary>
        public bool ExecuteInLeaves
        {
            get
            {
                // A SPECIAL formula always reports true here, whatever was stored. Clone and
                // IsEqual use the stored field, not this value.
                return _executeInLeaves || this.type == FormulaType.SPECIAL;
            }

            set
            {
                _executeInLeaves = value;
            }
        }

        [DataMember]
        private ContextVO _context;

        /// <summary>
        /// Retorna o contexto da fórmula, usada quando está nos templates. Em outras partes do sistema, o contexto é montado a partir do Cube corrente.
        /// </summary>
        public ContextVO Context
        {
            get
            {
                return _context;
            }

            set
            {
                _context = value;
            }
        }

        [DataMember]
        private bool _aliveCalculation;

        public bool AliveCalculation
        {
            get
            {
                return _aliveCalculation;
            }

            set
            {
                _aliveCalculation = value;
            }
        }

        [DataMember]
        private string _guid;

        public string GUID
        {
            get
            {
                return _guid;
            }

            set
            {
                _guid = value;
            }
        }

        [DataMember]
        private bool _allowPersistZero;

        /// <summary>
        /// Caso seja necessário o armazenamento dos dados Zeros, como forma de notificar o servidor sobre a alteração das informações dos dados abertos, para geração de relatórios com informações atualizadas. 
        /// Propriedade que define se a aplicação tem de persistir o valor zerado da formula, obrigatório para formulas Special.
        /// </summary>
        public bool AllowPersistZero
        {
            get
            {
                return _allowPersistZero;
            }

            set
            {
                _allowPersistZero = value;
            }
        }

        public FormulaVO Clone()
        {
            // Starts from the PropertyVO constructor, so Type must be copied explicitly
            // afterwards.
            FormulaVO formula = new FormulaVO(this.Property);
            formula.Code = this.Code;
            formula.Type = this.Type;
            formula.Text = this.Text;
            formula.TextID = this.TextID;
            formula.Name = this.Name;

            formula.AutoExecutable = this.AutoExecutable;

            formula.ExecutedInLeafMembers = this.ExecutedInLeafMembers;
            // The fields are copied directly instead of through the setters, because the setters
            // would clear the opposite flag and change what is copied.
            formula.executeOnlyInPlannedScenario = this.executeOnlyInPlannedScenario;
            formula.executeOnlyInRealizedScenario = this.executeOnlyInRealizedScenario;

            formula.FormulaUsingIds = this.FormulaUsingIds;
            formula.FormulaUsingNames = this.FormulaUsingNames;

            formula.Position = this.Position;
            formula.Description = this.Description;

            // Each scope filter is cloned, so editing the clone's filters leaves this formula
            // unchanged.
            foreach (FormFilterVO scopeFilter in this.ScopeFilters)
            {
                formula.ScopeFilters.Add(scopeFilter.Clone());
            }

            formula.GroupCode = this.GroupCode;

            formula._executeInAggregations = this._executeInAggregations;
            formula._executeInLeaves = this._executeInLeaves;

            // The context is shared by reference with the clone, not copied.
            formula._context = this._context;

            formula._aliveCalculation = this._aliveCalculation;

            formula._allowPersistZero = this._allowPersistZero;

            return formula;
        }

        public bool IsEqual(FormulaVO formula)
        {
            return IsEqual(formula, true);
        }

        public bool IsEqual(FormulaVO formula, bool includeAutoExecutable)
        {
            // This overload passes the same flag twice, so with true it uses the one-way
            // AutoExecutable check below, not strict equality.
            return IsEqual(formula, includeAutoExecutable, includeAutoExecutable, false);
        }

        /// <summary>
        /// Name, Code, Text, TextID, Description, GUID and Context do not take part in the
        /// comparison; two formulas that differ only in these are equal.
        /// </summary>
        public bool IsEqual(FormulaVO formula, bool includeAutoExecutable, bool includeAutoExecutableEnabled, bool checkGroup)
        {
            if (this.Type != formula.Type)
            {
                return false;
            }

            if (this.Position != formula.Position)
            {
                return false;
            }

            if (this.FormulaUsingIds != formula.FormulaUsingIds)
            {
                return false;
            }

            if (this.FormulaUsingNames != formula.FormulaUsingNames)
            {
                return false;
            }

            if (this.ExecutedInLeafMembers != formula.ExecutedInLeafMembers)
            {
                return false;
            }

            if (this.ExecuteOnlyInPlannedScenario != formula.ExecuteOnlyInPlannedScenario)
            {
                return false;
            }

            if (this.ExecuteOnlyInRealizedScenario != formula.ExecuteOnlyInRealizedScenario)
            {
                return false;
            }

            if (includeAutoExecutable)
            {
                // One-way check: this formula being auto-executable while the other is not fails,
                // but the reverse passes. For example, this=false and other=true is equal.
                if (includeAutoExecutableEnabled)
                {
                    if (this.AutoExecutable && !formula.AutoExecutable)
                    {
                        return false;
                    }
                }
                else
                {
                    if (this.AutoExecutable != formula.AutoExecutable)
                    {
                        return false;
                    }
                }
            }

            // Scope filters are compared position by position, so the same filters in a different
            // order are not equal.
            if (this.ScopeFilters.Count != formula.ScopeFilters.Count)
            {
                return false;
            }

            for (int i = 0; i < this.ScopeFilters.Count; i++)
            {
                FormFilterVO scopeFilter1 = this.ScopeFilters[i];
                FormFilterVO scopeFilter2 = formula.ScopeFilters[i];

                if (!scopeFilter1.IsEqual(scopeFilter2))
                {
                    return false;
                }
            }

            if (checkGroup)
            {
                if (this.GroupCode != formula.GroupCode)
                {
                    return false;
                }
            }

            // The stored fields are compared, so ExecuteInLeaves being forced true for SPECIAL
            // does not count here.
            if (formula._executeInAggregations != this._executeInAggregations)
            {
                return false;
            }

            if (formula._executeInLeaves != this._executeInLeaves)
            {
                return false;
            }

            if (formula._aliveCalculation != this._aliveCalculation)
            {
                return false;
            }

            if (formula._allowPersistZero != this._allowPersistZero)
            {
                return false;
            }

            return true;
        }
    }
    #endregion
    #region HierarchyCollectionVO
    /// <summary>
    /// Classe que representa a coleção de Hierarquias que cada dimensão possui. Cada dimensão deve conter pelo menos uma hierarquia, que será a hierarquia principal da dimensão.
    /// Por isso toda a dimensão possui uma referência uma coleção de hierarquia.
    /// Alem disso ela define métodos para manipular as hierarquias e vincular a elas a criação de um membro.
    /// </summary>
    [Serializable]
    [DataContract]
    public class HierarchyCollectionVO : IEnumerable<HierarchyVO>
    {
        [DataMember]
        public List<HierarchyVO> Hierarchys { get; set; }

        /// <summary>
        /// Dictionary que contém os membros pai e filho da dimensão, onde cada item do dictionary é: &lt;IdParent, List&lt;IdChild&gt;&gt;.
        /// </summary>
        [DataMember]
        public Dictionary<string, List<string>> ParentChildMembers { get; set; }

        /// <summary>
        /// comparação com a parentchildmembers, usado para salvar os link's
        /// </summary>
        [DataMember]
        public List<MemberLinkVO> MemberLinks { get; set; }

        public int Count
        {
            get { return this.Hierarchys.Count; }
        }

        /// <summary>
        /// Retorna uma Hierarquia pelo seu índice na coleção
        /// </summary>
        public HierarchyVO this[int index]
        {
            get
            {
                // Indexes out of range return null instead of throwing; GetMemberHierarchy relies
                // on this when FindIndex gives -1.
                if (index < 0 || index >= Hierarchys.Count)
                {
                    return null;
                }


                return Hierarchys[index];
            }

            set
            {
                if (index > 0 && index < Hierarchys.Count)
                {
                    Hierarchys[index] = value;
                }
            }
        }

        /// <summary>
        /// Retorna uma hierarquia pelo seu nome na coleção
        /// </summary>
        public HierarchyVO this[string name]
        {
            get
            {
                return Hierarchys.Find(h => h.Name == name);
            }
        }

        /// <summary>
        /// Retorna uma Hierarquia principal da coleção
        /// </summary>
        public HierarchyVO Default
        {
            get
            {
                // The first hierarchy is the main one. This throws when the collection is empty.
                return Hierarchys[0];
            }
        }

        /// <summary>
        /// Inicia uma coleção de Hierarquias
        /// </summary>
        public HierarchyCollectionVO()
        {
            Hierarchys = new List<HierarchyVO>();
            ParentChildMembers = new Dictionary<string, List<string>>();
            MemberLinks = new List<MemberLinkVO>();
        }
      

        /// <summary>
        /// Cria um clone desse objeto com uma instância diferente
        /// </summary>
        /// <param name="includeMembers">Define se os membros serão clonados a fundo</param>
        public HierarchyCollectionVO Clone(bool includeMembers)
        {
            HierarchyCollectionVO clone = new HierarchyCollectionVO();

            // Only the hierarchies are cloned; ParentChildMembers and MemberLinks start empty in
            // the clone.
            foreach (HierarchyVO h in Hierarchys)
            {
                clone.Add(h.Clone(includeMembers));
            }
            return clone;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<HierarchyVO> GetEnumerator()
        {
            // Enumerates through the indexer, so every index is in range and a hierarchy is never
            // skipped.
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        /// <summary>
        /// Adiciona uma Hierarquia na coleção
        /// </summary>
        public void Add(HierarchyVO hierarchy)
        {
            this.Hierarchys.Add(hierarchy);
        }

        /// <summary>
        /// Adiciona relação de pai e filho na coleção de Hierarquias e na Hierarquia do filho.
        /// </summary>
        /// <param name="parent">Instância do pai a ser relacionado.</param>
        /// <param name="child">Instância do filho a ser relacionado.</param>
        public void AddParentChild(MemberVO parent, MemberVO child)
        {
            // Registers the link in two places, the id dictionary and the parent's ChildMembers.
            // Both skip duplicates, so calling this twice with the same pair has no further
            // effect. The child's Parents list is not changed here.
            List<string> parentchildMembers = ParentChildMembers.ContainsKey(parent.Id) ? ParentChildMembers[parent.Id] : null;

            if (parentchildMembers == null)
            {
                List<string> childlist = new List<string>();
                childlist.Add(child.Id);
                ParentChildMembers.Add(parent.Id, childlist);
            }
            else if (!parentchildMembers.Contains(child.Id))
            {
                parentchildMembers.Add(child.Id);
            }
          
            if (!parent.ChildMembers.Contains(child))
            {
                parent.ChildMembers.Add(child);
            }
        }

        /// <summary>
        /// Remove Hierarquia da coleção pelo indice
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Hierarchys.RemoveAt(index);
        }

        /// <summary>
        /// Remove relação de pai e filho na coleção de Hierarquias e na Hierarquia do filho.
        /// </summary>
        /// <param name="parent">Instância do pai</param>
        /// <param name="child">Instância do filho</param>
        public void RemoveParentChild(MemberVO parent, MemberVO child)
        {
            //removendo a referencia do dictionary de filhos e pais
            if (parent == null)
                return;

            // If the parent is registered but this child is not among its ids, nothing is removed,
            // including the parent's ChildMembers entry. If the parent is not registered at all,
            // the removal continues.
            if (ParentChildMembers.ContainsKey(parent.Id))
            {
                List<string> parentChildVal = ParentChildMembers[parent.Id];
                if (!parentChildVal.Contains(child.Id))
                    return;

                parentChildVal.Remove(child.Id);
            }

            parent.ChildMembers.Remove(child);

            //trocando as referencias do filho para null
            for (int i = 0; i < child.Parents.Count; i++)
            {
                if (child.Parents[i] == parent)
                {
                    child.Parents[i] = null;
                }
            }
        }

        /// <summary>
        /// Remove referencias do membro no ParentChildMembers e no HierarchyChildMembers
        /// </summary>
        /// <param name="member"></param>
        public void RemoveMember(MemberVO member)
        {
            if (ParentChildMembers.ContainsKey(member.Id))
                ParentChildMembers.Remove(member.Id);

            // Only the lists inside the dictionary are changed while it is enumerated; the
            // dictionary itself is not, so the enumeration stays valid.
            foreach (KeyValuePair<string, List<string>> memberToRemove in ParentChildMembers)
            {
                if (memberToRemove.Value.Contains(member.Id))
                    memberToRemove.Value.Remove(member.Id);
            }
            //Atualizando todas as hierarquias
            foreach (HierarchyVO hierarchy in Hierarchys)
            {
                hierarchy.RemoveMember(member);
            }
        }

        /// <summary>
        /// Retorna índice de uma hierarquia na coleção
        /// </summary>
        public int IndexOf(HierarchyVO hierarchy)
        {
            return Hierarchys.IndexOf(hierarchy);
        }

        #region Get
        /// <summary>
        /// Retorna a hierarquia de referência para um determinado membro. Se a referência for de um pai e o pai esteja em hierarquias diferentes do filho, 
        /// dá preferência a hierarquia que contém o membro propriamente.
        /// </summary>
        /// <param name="member">Membro que será analisado</param>
        /// <returns>Instância da Hierarquia que está vinculada ao membro.</returns>
        public HierarchyVO GetMemberHierarchy(MemberVO member)
        {
            // With a single hierarchy it is returned without searching.
            if (this.Count == 1)
            {
                return this.Default;
            }

            foreach (HierarchyVO h in this)
            {
                // Membership is matched by id, so a different instance of the same member still
                // finds its hierarchy.
                if (h.Members.Find(m => m.getId() == member.getId()) != null)
                    return h;
            }

            // Falls back to the hierarchy at the position of the first non-null parent. With no
            // parent set this yields null.
            return this[member.Parents.FindIndex(p => p != null)];
        }

        /// <summary>
        /// Retorna uma lista de objetos de Hierarchias que contêm a instância da hierarquia passada como parâmetro.
        /// Se a referência for de um pai e o pai esteja em hierarquias diferentes do filho, retorna a hierarquia que contém o membro e a que contém o parent.
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        public List<HierarchyVO> GetMemberHierarchys(MemberVO member)
        {
            List<HierarchyVO> lstReturn = new List<HierarchyVO>();
            foreach (HierarchyVO h in this)
            {
                // Membership here is tested with Contains on the instance, unlike
                // GetMemberHierarchy, which matches by id.
                if (h.Members.Contains(member))
                {
                    lstReturn.Add(h);
                }
            }
            // Requires member.Parents to hold at least one entry per hierarchy, because it is
            // indexed by hierarchy position.
            for (int i = 0; i < this.Count; i++)
            {
                if (member.Parents[i] != null)
                {
                    HierarchyVO hier = this[i];
                    if (!lstReturn.Contains(hier))
                    {
                        lstReturn.Add(hier);
                    }
                }
            }

            return lstReturn;
        }

        /// <summary>
        /// Retornar o proxímo código existente.
        /// </summary>
        /// <returns></returns>
        public int GetNextCode()
        {
            // Para não utilizar os códigos que já foram usados, mesmo que hajam espaços vagos nas sequencias entre os códigos utilizados.
            int code = 2;

            while (this.Hierarchys.Find(h => h.Code == code) != null)
                code++;

            return code;
        }

        public HierarchyVO GetHierarchyCode(int code)
        {
            return this.Hierarchys.Find(h => h.Code == code);
        }

        /// <summary>
        /// Retorna a hierarquia de nivel maior
        /// </summary>
        /// <returns></returns>
        public HierarchyVO GetHierarchyHigherLevel()
        {
            HierarchyVO hierRetorno = null;
            for (int i = 0; i < Count; i++)
            {
                HierarchyVO hier = this[i];
                // The strict comparison keeps the first hierarchy among those sharing the highest
                // LastLevel. An empty collection returns null.
                if (hierRetorno == null || hierRetorno.LastLevel < hier.LastLevel)
                {
                    hierRetorno = hier; ;
                }
            }
            return hierRetorno;
        }

        #endregion
    }
    #endregion
}
