using Torvadex.Torvadex.VO.Administration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Tabela do formulario com suas linhas, colunas, cabecalhos e celulas.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormTableVO
    {
        /// <summary>
        /// Linhas da Tabela do Formulario.
        /// </summary>
        [DataMember]
        private FormTableDimensionCollectionVO rows = null;

        /// <summary>
        /// Colunas da Tabela do Formulario.
        /// </summary>
        [DataMember]
        private FormTableDimensionCollectionVO columns = null;

        /// <summary>
        /// Dimensões que não estão em linhas ou em colunas.
        /// </summary>
        [DataMember]
        private FormTableDimensionCollectionVO restrictions = null;

        /// <summary>
        /// Células da Tabela do Formulario.
        /// </summary>
        [DataMember]
        private FormTableCellCollectionVO cells = null;

        /// <summary>
        /// Razões da Tabela do Formulario.
        /// </summary>
        [DataMember]
        private List<FormTableRatioVO> ratios = null;

        /// <summary>
        /// Indica se a tabela é editável.
        /// </summary>
        [DataMember]
        private bool editable = true;

        /// <summary>
        /// Lista de paramtros extras que o processo que gerar uma célula deve passar para esta página.
        /// </summary>
        [DataMember]
        private List<string> _editableReasonParameters = new List<string>();

        /// <summary>
        /// Razão da tabela não estar editável.
        /// </summary>
        [DataMember]
        private FormTableCellEditableReasonType _editableReason;

        /// <summary>
        /// Indica se a restrição de conta é percentual.
        /// </summary>
        [DataMember]
        private bool? hasPercentageInPagesRestrictions = null;

        /// <summary>
        /// Indica se a verificação de percentual nas restrições já foi feita.
        /// </summary>
        [DataMember]
        private bool hasPercentageInPagesRestrictionsAlreadyChecked = false;

        /// <summary>
        /// Mapeamento dos índices filho e pai do tempo.
        /// </summary>
        [DataMember]
        private Dictionary<int, int> timeParentIndex = new Dictionary<int, int>();

        private string _cachedCommandText;

        /// <summary>
        /// Mapeamento dos índices pai e filho do tempo.
        /// </summary>
        [DataMember]
        private Dictionary<int, List<int>> timeChildrenIndex = new Dictionary<int, List<int>>();

        /// <summary>
        /// Tipo de calculo para datasources de conta.
        /// </summary>
        [DataMember]
        private string accountAggregationTypeInPageOrRestriction = string.Empty;

        /// <summary>
        /// Tipo de calculo para datasources de conta.
        /// </summary>
        [DataMember]
        private Dictionary<int, string> accountAggregationTypeIndex = new Dictionary<int, string>();

        /// <summary>
        /// Se a conta esta em coluna.
        /// </summary>
        [DataMember]
        private bool accountInColumn = false;

        /// <summary>
        /// Se o tempo esta em colunas.
        /// </summary>
        [DataMember]
        private bool timeInColumn = false;

        /// <summary>
        /// Guarda informações de ligação na própria tabela
        /// </summary>
        [DataMember]
        private Dictionary<string, List<string>> linkedListIndex = new Dictionary<string, List<string>>();

        #region Calculo de Hash

        /// <summary>
        /// Contexto para calcular o hash.
        /// </summary>
        [IgnoreDataMember]
        private List<string> _cacheHashContextKeys = null;

        /// <summary>
        /// Se o hash esta calculado.
        /// </summary>
        [IgnoreDataMember]
        private bool _cacheHash = false;

        /// <summary>
        /// Número de restrições do hash.
        /// </summary>
        [IgnoreDataMember]
        private int _cacheHashCountRestrictions = 0;

        /// <summary>
        /// Número de linhas do hash.
        /// </summary>
        [IgnoreDataMember]
        private int _cacheHashCountRows = 0;

        /// <summary>
        /// Número de colunas do hash.
        /// </summary>
        [IgnoreDataMember]
        private int _cacheHashCountColumns = 0;

        /// <summary>
        /// Valor do hash das restrições.
        /// </summary>
        [IgnoreDataMember]
        private int _cacheHashValueRestrictions = 0;

        /// <summary>
        /// Cache de hash das restrições.
        /// </summary>
        [IgnoreDataMember]
        private Dictionary<String, String> _cacheRestrictionsDictionary = null;

        /// <summary>
        /// Chave de hash das linhas.
        /// </summary>
        [IgnoreDataMember]
        private Dictionary<Int32, List<Int32>> _cacheHashValuesRows = new Dictionary<int, List<int>>();

        /// <summary>
        /// Chave de hash das colunas.
        /// </summary>
        [IgnoreDataMember]
        private Dictionary<Int32, List<Int32>> _cacheHashValuesColumns = new Dictionary<int, List<int>>();

        /// <summary>
        /// Chave de hash das dimensões das linhas
        /// </summary>
        [IgnoreDataMember]
        private List<String> _cacheHashKeysRow = new List<String>();

        /// <summary>
        /// Dimensões de linhas da tabela.
        /// </summary>
        [IgnoreDataMember]
        private List<Dictionary<Int32, List<Int32>>> _cacheHashValuesRow = new List<Dictionary<int, List<int>>>();

        /// <summary>
        /// Chave de hash das dimensões das colunas
        /// </summary>
        [IgnoreDataMember]
        private List<String> _cacheHashKeysColumn = new List<String>();

        /// <summary>
        /// Dimensões de colunas da tabela.
        /// </summary>
        [IgnoreDataMember]
        private List<Dictionary<Int32, List<Int32>>> _cacheHashValuesColumn = new List<Dictionary<int, List<int>>>();

        #endregion

        #region Cache para calculos especiais

        /// <summary>
        /// Calculacao especial a ser aplicada.
        /// </summary>
        [DataMember]
        private FormulaSpecialCalculationVO _calculation = new FormulaSpecialCalculationVO();

        /// <summary>
        /// Linhas fechadas ou abertas
        /// </summary>
        [IgnoreDataMember]
        private Dictionary<int, Boolean> _isLeafRow = new Dictionary<int, Boolean>();

        /// <summary>
        /// Colunas fechadas ou abertas
        /// </summary>
        [IgnoreDataMember]
        private Dictionary<int, Boolean> _isLeafColumn = new Dictionary<int, Boolean>();

        #endregion

        #region Propriedades

        /// <summary>
        /// Guarda se tem o tempo em coluna, para a busca de valor mock para o tempo
        /// em colunas nao retornar sempre o valor do primeiro membro (jan-00 por exemplo)
        /// </summary>
        public bool TimeInColumn
        {
            get { return this.timeInColumn; }
            set { this.timeInColumn = value; }
        }

        /// <summary>
        /// Guarda se tem a conta em coluna, para a busca de valor mock para o tempo
        /// em colunas nao retornar sempre o valor do primeiro membro (jan-00 por exemplo)
        /// </summary>
        public bool AccountInColumn
        {
            get { return this.accountInColumn; }
            set { this.accountInColumn = value; }
        }

        /// <summary>
        /// Tipo de calculo para datasources de conta, por índice.
        /// </summary>
        public Dictionary<int, string> AccountAggregationTypeIndex
        {
            get { return this.accountAggregationTypeIndex; }
            set { this.accountAggregationTypeIndex = value; }
        }


        public string CachedCommandText
        {
            get { return _cachedCommandText; }
            set { _cachedCommandText = value; }
        }
        /// <summary>
        /// Tipo de calculo para datasources de conta.
        /// </summary>
        public string AccountAggregationTypeInPageOrRestriction
        {
            get { return this.accountAggregationTypeInPageOrRestriction; }
            set { this.accountAggregationTypeInPageOrRestriction = value; }
        }

        /// <summary>
        /// Mapeamento dos índices filho e pai do tempo.
        /// </summary>
        public Dictionary<int, int> TimeParentIndex
        {
            get { return this.timeParentIndex; }
            set { this.timeParentIndex = value; }
        }

        /// <summary>
        /// Mapeamento dos índices pai e filho do tempo.
        /// </summary>
        public Dictionary<int, List<int>> TimeChildrenIndex
        {
            get { return this.timeChildrenIndex; }
            set { this.timeChildrenIndex = value; }
        }

        /// <summary>
        /// Linhas da Tabela do Formulario.
        /// </summary>
        public FormTableDimensionCollectionVO Rows
        {
            get { return this.rows; }
            set { this.rows = value; }
        }

        /// <summary>
        /// Colunas da Tabela do Formulario.
        /// </summary>
        public FormTableDimensionCollectionVO Columns
        {
            get { return this.columns; }
            set { this.columns = value; }
        }

        /// <summary>
        /// Dimensões que não estão em linhas ou em colunas.
        /// </summary>
        public FormTableDimensionCollectionVO Restrictions
        {
            get { return this.restrictions; }
            set { this.restrictions = value; }
        }

        /// <summary>
        /// Células da Tabela do Formulario.
        /// </summary>
        public FormTableCellCollectionVO Cells
        {
            get { return cells; }
            set { cells = value; }
        }

        /// <summary>
        /// Indica se a tabela é editável.
        /// </summary>
        public bool Editable
        {
            get { return this.editable; }
            set { this.editable = value; }
        }

        /// <summary>
        /// Enum indicando a razão da tabela estar editável ou não.
        /// </summary>
        public FormTableCellEditableReasonType EditableReason
        {
            get { return _editableReason; }
            set { _editableReason = value; }
        }

        /// <summary>
        /// Lista de paramtros extras que o processo que gerar uma célula deve passar para esta página
        /// </summary>
        public List<string> EditableReasonParameters
        {
            get { return _editableReasonParameters; }
            set { _editableReasonParameters = value; }
        }

        /// <summary>
        /// Razões da Tabela do Formulario.
        /// </summary>
        public List<FormTableRatioVO> Ratios
        {
            get { return ratios; }
            set { ratios = value; }
        }

        /// <summary>
        /// Verifica se a restrição de conta é percentual.
        /// </summary>
        public bool? HasPercentageInPagesRestrictions
        {
            get
            {
                // This is computed once and then cached, so later changes to the restrictions are
                // not reflected. It stays null when no restriction is the account dimension.
                // Otherwise it holds the value of the last account restriction read, stopping at
                // the first one that is a percentage.
                if (!hasPercentageInPagesRestrictionsAlreadyChecked)
                {
                    foreach (FormTableDimensionVO restriction in this.Restrictions)
                    {
                        if (restriction.IsAccountDimension)
                        {
                            this.hasPercentageInPagesRestrictions = restriction.MemberSelected.IsPercentage;
                            if (this.hasPercentageInPagesRestrictions.Value)
                                break;
                        }
                    }
                    this.hasPercentageInPagesRestrictionsAlreadyChecked = true;
                }
                return this.hasPercentageInPagesRestrictions;
            }
        }

        /// <summary>
        /// Guarda informações de ligação na própria tabela
        /// </summary>
        public Dictionary<string, List<string>> LinkedListIndex
        {
            get { return this.linkedListIndex; }
            set { this.linkedListIndex = value; }
        }

        #endregion

        #region Cache

        /// <summary>
        /// Calculacao especial a ser aplicada.
        /// </summary>
        public FormulaSpecialCalculationVO Calculation
        {
            get { return this._calculation; }
            set { this._calculation = value; }
        }
        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public FormTableVO()
        {
            this.rows = new FormTableDimensionCollectionVO(this);
            this.columns = new FormTableDimensionCollectionVO(this);
            this.restrictions = new FormTableDimensionCollectionVO(this);
            this.cells = new FormTableCellCollectionVO(this);
            this.ratios = new List<FormTableRatioVO>();
        }

        /// <summary>
        /// Verifica se a dimensão está nas linhas ou nas colunas.
        /// </summary>
        /// <param name="dimensionId">Propriedade ID da dimensão</param>
        /// <returns>Se a dimensão está nas linhas ou nas colunas.</returns>
        public bool DimensionInColumnsOrRows(string dimensionId)
        {
            foreach (FormTableDimensionVO dimension in this.Columns)
                if (dimension.Id == dimensionId)
                    return true;

            foreach (FormTableDimensionVO dimension in this.Rows)
                if (dimension.Id == dimensionId)
                    return true;

            return false;
        }

        /// <summary>
        /// Verifica se a dimensão está nas colunas e retorna a dimensão caso esteja.
        /// </summary>
        /// <param name="dimensionId">Propriedade ID da dimensão</param>
        /// <param name="dimension">Dimensão que será retornada, caso a estrutura encontre a dimensão</param>
        /// <returns>Se a dimensão está nas colunas.</returns>
        public bool DimensionInColumns(string dimensionId, out FormTableDimensionVO dimension)
        {
            dimension = null;
            foreach (FormTableDimensionVO column in this.Columns)
            {
                if (column.Id == dimensionId)
                {
                    dimension = column;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se a dimensão está nas linhas e retorna a dimensão caso esteja.
        /// </summary>
        /// <param name="dimensionId">Propriedade ID da dimensão</param>
        /// <param name="dimension">Dimensão que será retornada, caso a estrutura encontre a dimensão</param>
        /// <returns>Se a dimensão está nas linhas.</returns>
        public bool DimensionInRows(string dimensionId, out FormTableDimensionVO dimension)
        {
            dimension = null;
            foreach (FormTableDimensionVO row in this.Rows)
            {
                if (row.Id == dimensionId)
                {
                    dimension = row;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With the flag set, the member comes from the cell's own coordinates. Otherwise it comes
        /// from the restriction's selected member, and null is returned if the dimension is in
        /// neither.
        /// </summary>
        public FormTableDimensionMemberVO GetMemberFromCellByDimensionId(FormTableCellVO cell, string dimensionId, bool hasDimensionInColumnsOrRows)
        {
            if (hasDimensionInColumnsOrRows)
            {
                return cell.GetMemberByDimensionID(dimensionId);
            }
            else
            {
                foreach (FormTableDimensionVO restriction in this.Restrictions)
                {
                    if (restriction.Id == dimensionId)
                    {
                        return restriction.MemberSelected;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Verifica se uma dimensão está em coluna
        /// </summary>
        /// <param name="dimensionID">ID da dimensão a verificar</param>
        /// <returns>bool</returns>
        public bool IsDimensionInColumn(string dimensionID)
        {
            foreach (FormTableDimensionVO dim in this.columns)
            {
                if (dim.Id == dimensionID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Verifica se uma dimensão está nas restrições, caso esteja retorna o membro selecionado
        /// </summary>
        /// <param name="dimensionID">ID da dimensão a verificar</param>
        /// <param name="member">Membro selecionado da dimensão</param>
        /// <returns>bool</returns>
        public bool IsDimensionInRestriction(string dimensionID, out FormTableDimensionMemberVO member)
        {
            member = null;
            foreach (FormTableDimensionVO dim in this.Restrictions)
            {
                if (dim.Id == dimensionID)
                {
                    member = dim.MemberSelected;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Verifica a função de agregação de conta de restrição.
        /// </summary>
        /// <param name="aggregation">Função de agregação.</param>
        /// <returns>Retorna se a função de agregação é igual a função de agregação de restrição de conta.</returns>
        public bool IsRestrictionAccountAggregationFunction(string aggregation)
        {
            return this.GetRestrictionAccountAggregationFunction() == aggregation;
        }

        /// <summary>
        /// Recupera a função de agregação de conta de restrição.
        /// </summary>
        /// <returns>Retorna função de agregação de restrição de conta.</returns>
        private string GetRestrictionAccountAggregationFunction()
        {
            foreach (FormTableDimensionVO dimension in this.Restrictions)
            {
                // The first account restriction that has a selected member wins. With none, the
                // result is empty, so only an empty aggregation string counts as equal.
                if (dimension.IsAccountDimension && dimension.MemberSelected != null)
                    return dimension.MemberSelected.Member.GetPropertyValue("aggregationFunction");
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Retorna uma lista de mudanças para a página
        /// </summary>
        public List<FormTableCellChangeVO> GetChanges()
        {
            return GetChanges(false);
        }

        /// <summary>
        /// Retorna uma lista de mudanças para a página
        /// </summary>
        public List<FormTableCellChangeVO> GetChanges(bool adjustCellsPercentage )
        {
            List<FormTableCellChangeVO> changes = new List<FormTableCellChangeVO>();

            List<String> dimensionsID = new List<string>();
            List<String> membersID = new List<string>();

            foreach (FormTableDimensionVO restriction in this.Restrictions)
            {
                dimensionsID.Add(restriction.Id);
                // MemberSelected must be set on every restriction here, or this throws.
                membersID.Add(restriction.MemberSelected.Id);
            }

            foreach (FormTableCellVO cell in this.Cells)
            {
                FormTableCellChangeVO change = new FormTableCellChangeVO();
                // A text cell whose value was never edited still has ValueTextNew null and is not
                // sent. Clearing text to empty is sent, because "" differs from the old value and
                // is not null.
                if (cell.CellType == FormTableCellType.Text)
                {
                    if (String.IsNullOrEmpty(cell.ValueTextNew) && String.IsNullOrEmpty(cell.ValueText))
                        continue;
                    if (!String.IsNullOrEmpty(cell.ValueText) && cell.ValueText == cell.ValueTextNew)
                        continue;
                    // A null new text on a cell that already had text means it was not edited, not
                    // that it was cleared.
                    if (!String.IsNullOrEmpty(cell.ValueText) && cell.ValueTextNew == null)
                        continue;

                    change.ValueText = cell.ValueText;
                    change.ValueTextNew = cell.ValueTextNew;
                }
                else
                {
                    // A numeric cell with no new value is skipped. Clearing a numeric cell to null
                    // is therefore never reported.
                    if (!cell.ValueNew.HasValue)
                        continue;
                    if (cell.Value.HasValue && cell.Value.Value == cell.ValueNew.Value)
                        continue;

                    change.Value = cell.Value;
                    change.ValueNew = cell.ValueNew;
                }
                change.RowIndex = cell.RowIndex;
                change.ColumnIndex = cell.ColumnIndex;

                // Percentage cells are scaled for display. A stored 0.25 becomes 25 when
                // adjustCellsPercentage is set. Text cells never reach this line with a value,
                // because IsPercentage only applies with ValueNew set.
                if (cell.IsPercentage && adjustCellsPercentage)
                {
                    change.ValueNew = change.ValueNew.Value * 100;
                }

                // Every change carries the full coordinates: the restrictions, then the row
                // members, then the column members. This lets SetChanges and GetFormTableCell find
                // the cell again.
                change.Add(dimensionsID, membersID);

                foreach (FormTableDimensionMemberVO member in cell.RowMembers)
                    change.Add(member.Dimension.Id, member.Id);

                foreach (FormTableDimensionMemberVO member in cell.ColumnMembers)
                    change.Add(member.Dimension.Id, member.Id);

                changes.Add(change);
            }
            return changes;
        }

        /// <summary>
        /// Seta as mudanças para está a página
        /// </summary>
        /// <param name="changes">As mudanças a serem aplicadas na página.</param>
        /// <returns>Retorna se as mudanças foram ou não aplicadas com sucesso.</returns>
        public bool SetChanges(List<FormTableCellChangeVO> changes)
        {
            bool errors = false;

            List<String> dimensionsID = new List<string>();
            List<String> membersID = new List<string>();

            foreach (FormTableDimensionVO restriction in this.Restrictions)
            {
                dimensionsID.Add(restriction.Id);
                membersID.Add(restriction.MemberSelected.Id);
            }

            foreach (FormTableCellChangeVO change in changes)
            {
                FormTableCellVO cell = this.GetFormTableCell(dimensionsID, membersID, change);
                if (cell == null)
                {
                    change.ChangeType = FormTableCellChangeType.CannotFindCell;
                    errors = true;
                    continue;
                }

                // A cell that has detail values is still accepted even when it is not editable.
                if (!cell.Editable && !cell.HasDetailsValue)
                {
                    change.ChangeType = FormTableCellChangeType.NotEditable;
                    errors = true;
                    continue;
                }
                else if (cell.CellType == FormTableCellType.Text)
                {
                    // This is an optimistic check. The change applies only if the client's
                    // original value still equals the cell's. On a mismatch, the current value is
                    // written back into the change so the caller can see it.
                    if (cell.ValueText != change.ValueText)
                    {
                        change.ChangeType = FormTableCellChangeType.OriginalValueDifferent;
                        change.ValueText = cell.ValueText;
                        errors = true;
                    }
                    else
                    {
                        change.ChangeType = FormTableCellChangeType.Success;
                        cell.ValueTextNew = change.ValueTextNew;
                    }
                }
                else
                {
                    // Nullable comparison: null equals only null, so a change whose original value
                    // is null matches only a cell that has no value.
                    if (cell.Value != change.Value)
                    {
                        change.ChangeType = FormTableCellChangeType.OriginalValueDifferent;
                        change.Value = cell.Value;
                        errors = true;
                    }
                    else
                    {
                        change.ChangeType = FormTableCellChangeType.Success;
                        cell.ValueNew = change.ValueNew;
                    }
                }
            }

            // Every change is processed even after an error. Each one carries its own ChangeType,
            // and the return value is true only if all succeeded.
            return !errors;
        }

        /// <summary>
        /// Retorna a célula da tabela procurando pelas restrições da tabela e pelos membros selecionados.
        /// </summary>
        /// <param name="dimensionsID">Lista com os IDs das dimensões que incluem os valores selecionados. Ordem da lista não precisa corresponder aos da célula ou da mudança.</param>
        /// <param name="membersID">Lista com os IDs dos membros selecionados para procura. Ordem da lista não precisa corresponder aos da célula ou da mudança.</param>
        /// <param name="change">Mudança com membros selecionados nas dimensões que serão usadas para encontrar a célula.</param>
        /// <returns>Retorna a célula da tabela procurando pelas restrições da tabela e pelos membros selecionados.</returns>
        public FormTableCellVO GetFormTableCell(List<String> dimensionsID, List<String> membersID, FormTableCellChangeVO change)
        {
            foreach (FormTableCellVO cell in this.Cells)
            {
                bool found = true;

                for (int k = 0; k < change.Count; k++)
                {
                    String dimensionID;
                    String memberID;

                    change.GetDimensionMember(k, out dimensionID, out memberID);

                    // The lookup finds the dimension in the restrictions by position, because
                    // dimensionsID and membersID were filled in parallel. A change on a
                    // restriction dimension must carry the page's selected member, or no cell
                    // matches.
                    int restrictionIndex = dimensionsID.IndexOf(dimensionID);
                    if (restrictionIndex >= 0)
                    {
                        if (membersID[restrictionIndex] == memberID)
                            continue;

                        found = false;
                        break;
                    }

                    FormTableDimensionMemberVO member = cell.GetMemberByDimensionID(dimensionID);
                    // If a cell lacks a dimension the change names, the whole search ends with
                    // null instead of moving to the next cell. Every cell is assumed to have the
                    // same dimensions.
                    if (member == null)
                        return null;

                    if (member.Id != memberID)
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Cria uma nova linha na página com a mesma configuração estrutural da última linha,
        /// retorna a lista de células criada ou null caso a página não tenha linhas e/ou colunas
        /// </summary>
        /// <returns>Lista com as celulas criadas na nova linha</returns>
        public List<FormTableCellVO> CreateRow()
        {
            // Null, not an empty list, is the signal that there is no row to copy.
            if (this.Cells.CountRows == 0 || this.Cells.CountColumns == 0)
                return null;

            List<FormTableCellVO> newList = new List<FormTableCellVO>();
            // The new row index equals the current row count. The template is the last row, column
            // by column. Buttons and LinkedList are assigned as references, not deep copies, so
            // the new row shares them with the row above.
            int index = this.Cells.CountRows;
            for (int i = 0; i < this.Cells.CountColumns; i++)
            {
                FormTableCellVO preCell = this.Cells[index - 1, i];
                FormTableCellVO cell = this.Cells.Add(null, index, i);
                cell.CellType = preCell.CellType;
                cell.DataTableColumn = preCell.DataTableColumn;
                cell.Buttons = preCell.Buttons;
                cell.Editable = preCell.Editable;
                cell.LinkedList = preCell.LinkedList;

                newList.Add(cell);
            }

            return newList;
        }

        /// <summary>
        /// Recupera uma célula a partir de um cubo e um contexto.
        /// </summary>
        /// <param name="cube">Cubo para pesquisa</param>
        /// <param name="context">Contexto da célula que estou procurando</param>
        /// <returns>Célula</returns>
        public FormTableCellVO GetFormTableCell(CubeVO cube, Dictionary<string, int> context)
        {
            Dictionary<String, String> newContext = new Dictionary<string, string>();

            foreach (KeyValuePair<string, int> pair in context)
            {
                DimensionVO dimension = cube.GetDimensionById(pair.Key);
                MemberVO member = dimension.getMemberById(pair.Value.ToString());

                // Members with children are matched by their data-member id and leaf members by
                // their normal id. This must mirror how cells build their context. A dimension or
                // member id that is not in the cube throws here.
                newContext.Add(pair.Key, (member.HasChildren ? member.GenerateUniqueIdDataMember(dimension) : member.GenerateUniqueId(dimension)));
            }

            foreach (FormTableCellVO cell in this.Cells)
            {
                if (this.IsContextsEqual(newContext, cell.CreateContext(true, true)))
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Recupera uma célula a partir de um contexto.
        /// </summary>
        /// <param name="context">Contexto da célula que estou procurando</param>
        /// <returns>Célula</returns>
        public FormTableCellVO GetFormTableCell(Dictionary<string, string> context)
        {
            foreach (FormTableCellVO cell in this.Cells)
            {
                if (IsContextsEqual(context, cell.CreateContext(true, true)))
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Verifica se dois contexto são iguais
        /// </summary>
        /// <param name="context1">Primeiro Contexto</param>
        /// <param name="context2">Segundo Contexto</param>
        /// <returns>Booleano</returns>
        private bool IsContextsEqual(Dictionary<string, string> context1, Dictionary<string, string> context2)
        {
            // Equal counts plus every key of context1 matching means the two dictionaries are
            // equal. Values are compared as plain, exact strings.
            if (context1.Count != context2.Count)
                return false;

            foreach (KeyValuePair<string, string> element1 in context1)
            {
                if (!context2.ContainsKey(element1.Key) || context2[element1.Key] != element1.Value)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Cria contexto com base em todas as células.
        /// </summary>
        public Dictionary<String, List<String>> CreateContext()
        {
            return this.CreateContext(false);
        }

        /// <summary>
        /// Cria contexto com base nas células.
        /// </summary>
        /// <param name="onlyEditable">Indica se deve retornar apenas as células editáveis.</param>
        /// <returns>Contexto como resultado da criação.</returns>
        public Dictionary<String, List<String>> CreateContext(bool onlyEditable)
        {
            List<FormTableCellVO> cells = new List<FormTableCellVO>();

            foreach (FormTableCellVO cell in this.Cells)
            {
                if (cell.Editable || !onlyEditable)
                    cells.Add(cell);
            }

            return this.CreateContext(cells);
        }

        /// <summary>
        /// Cria contexto com base nas células informadas.
        /// </summary>
        /// <param name="cells">Células para criar o contexto base.</param>
        /// <returns>Contexto como resultado da criação.</returns>
        public Dictionary<String, List<String>> CreateContext(List<FormTableCellVO> cells)
        {
            Dictionary<String, List<String>> context = new Dictionary<String, List<String>>();

            foreach (FormTableDimensionVO restriction in this.Restrictions)
            {
                context.Add(restriction.Id, new List<String> { restriction.MemberSelected.Id });
            }

            bool found = false;
            // The loop only detects whether any cell was given. An empty or all-filtered list
            // returns null instead of a context holding only the restrictions.
            foreach (FormTableCellVO cell in cells)
            {
                found = true;

                foreach (FormTableDimensionMemberVO member in cell.RowMembers)
                {
                    InsertContextMember(context, member);
                }

                foreach (FormTableDimensionMemberVO member in cell.ColumnMembers)
                {
                    InsertContextMember(context, member);
                }
            }

            if (!found)
                return null;

            return context;
        }

        /// <summary>
        /// Infere um membro no contexto.
        /// </summary>
        /// <param name="context">Contexto para inferir.</param>
        /// <param name="member">Membro da célula.</param>
        private void InsertContextMember(Dictionary<String, List<String>> context, FormTableDimensionMemberVO member)
        {
            if (!context.ContainsKey(member.Dimension.Id))
                context.Add(member.Dimension.Id, new List<string>());

            List<String> memberIds = context[member.Dimension.Id];
            // Members are kept in first-seen order without duplicates, so the context lists each
            // member once even when many cells share it.
            if (!memberIds.Contains(member.Id))
                memberIds.Add(member.Id);
        }

        /// <summary>
        /// Gera o contexto para as células que tiveram o valor atualizado.
        /// </summary>
        /// <returns>Retorna o novo contexto.</returns>
        public Dictionary<String, List<String>> CreateContextUpdated()
        {
            Dictionary<String, List<String>> context = new Dictionary<String, List<String>>();

            List<String> rowDimensions = new List<String>();
            List<List<String>> rowDimensionsMembers = new List<List<String>>();

            List<String> columnDimensions = new List<String>();
            List<List<String>> columnDimensionsMembers = new List<List<String>>();

            foreach (FormTableCellVO cell in this.Cells)
            {
                if (!cell.ValueNew.HasValue)
                    continue;

                decimal value = cell.ValueNew.Value;
                // ValueNew on percentage cells is compared in stored units. A new value of 25
                // becomes 0.25 before it is compared with Value.
                if (cell.IsPercentage)
                    value /= 100;

                if (cell.Value.HasValue && cell.Value.Value == value)
                    continue;

                for (int k = 0; k < cell.RowMembers.Count; k++)
                {
                    FormTableDimensionMemberVO member = cell.RowMembers[k];

                    // Dimension ids are taken from the first changed cell, by position. Later
                    // cells are assumed to have the same dimensions in the same order.
                    if (rowDimensions.Count == k)
                    {
                        rowDimensions.Add(member.Dimension.Id);
                        rowDimensionsMembers.Add(new List<string>());
                    }

                    List<String> members = rowDimensionsMembers[k];

                    if (!members.Contains(member.Id))
                        members.Add(member.Id);
                }

                for (int k = 0; k < cell.ColumnMembers.Count; k++)
                {
                    FormTableDimensionMemberVO member = cell.ColumnMembers[k];

                    if (columnDimensions.Count == k)
                    {
                        columnDimensions.Add(member.Dimension.Id);
                        columnDimensionsMembers.Add(new List<string>());
                    }

                    List<String> members = columnDimensionsMembers[k];

                    if (!members.Contains(member.Id))
                        members.Add(member.Id);
                }
            }

            // If nothing changed, an empty context is returned rather than one holding only the
            // restrictions.
            if (rowDimensions.Count == 0)
                return context;
            if (columnDimensions.Count == 0)
                return context;

            foreach (FormTableDimensionVO restriction in this.Restrictions)
            {
                context.Add(restriction.Id, new List<String> { restriction.MemberSelected.Id });
            }

            for (int k = 0; k < rowDimensions.Count; k++)
            {
                context.Add(rowDimensions[k], rowDimensionsMembers[k]);
            }

            for (int k = 0; k < columnDimensions.Count; k++)
            {
                context.Add(columnDimensions[k], columnDimensionsMembers[k]);
            }

            return context;
        }

        /// <summary>
        /// Retorna a célula de acordo com o contexto.
        /// </summary>
        /// <param name="context">Dicionário do contexto para pesquisar.</param>
        /// <returns>Célula da tabela.</returns>
        public FormTableCellVO GetFormTableCellHash(Dictionary<String, String> context, int? rowSeekIndex = null, int? columnSeekIndex = null)
        {
            List<String> contextValues = GetFormTableCellHashValues(context);
            if (contextValues == null)
                return null;

            List<FormTableCellVO> cells = GetFormTableCellHash(contextValues, rowSeekIndex, columnSeekIndex);
            if (cells == null)
                return null;

            // Somente comparação de strings.
            for (int k = 0; k < cells.Count; k++)
            {
                FormTableCellVO cell = cells[k];
                // The hash lookup only narrows the candidates. This exact string comparison
                // rejects hash collisions and cells whose context differs after simplification.
                if (IsContextsEqual(context, cell.CreateContext(true, false)))
                    return cell;
            }

            return null;
        }

        /// <summary>
        /// Seta os valores para o contexto.
        /// </summary>
        /// <param name="context">contexto a ser procurado.</param>
        /// <returns>Valores que o hash tem que conter.</returns>
        private List<string> GetFormTableCellHashValues(Dictionary<string, string> context)
        {
            List<String> contextKeys = this.GetFormTableCellHashKeys();
            if (contextKeys == null)
                return null;

            List<String> contextValues = new List<string>();
            for (int j = 0; j < contextKeys.Count; j++)
            {
                String contextKey = contextKeys[j];
                // If the context lacks any key, no cell can be located. Extra keys in the context
                // are ignored here, but IsContextsEqual later rejects them because the counts
                // differ.
                if (!context.ContainsKey(contextKey))
                    return null;

                contextValues.Add(context[contextKey]);
            }
            return contextValues;
        }

        /// <summary>
        /// Seta as chaves para hash de contexto.
        /// </summary>
        /// <returns>Chaves para cada item em hash do contexto.</returns>
        private List<string> GetFormTableCellHashKeys()
        {
            // The keys are cached until ClearCacheHash is called, so they keep the dimension layout
            // of the call that built them. A null result (no cells yet) is not cached and is
            // rebuilt on the next call.
            if (_cacheHashContextKeys == null)
                _cacheHashContextKeys = GetFormTableCellHashKeysInternal(); ;

            return _cacheHashContextKeys;
        }

        /// <summary>
        /// Seta as chaves para hash de contexto.
        /// </summary>
        /// <returns>Chaves para cada item em hash do contexto.</returns>
        private List<string> GetFormTableCellHashKeysInternal()
        {
            List<String> contextKeys = new List<string>();
            foreach (FormTableDimensionVO restriction in this.Restrictions)
            {
                contextKeys.Add(restriction.Id);
            }

            // Restriction keys are collected before this check, but with no cells the whole result
            // is null. Callers then treat every context as not found.
            if (this.cells.Count == 0)
                return null;

            // The keys come from the first cell. This assumes every cell has the same row and
            // column dimensions in the same order.
            FormTableCellVO cell = this.cells[0];

            foreach (FormTableDimensionMemberVO member in cell.RowMembers)
            {
                contextKeys.Add(member.Dimension.Id);
            }

            foreach (FormTableDimensionMemberVO member in cell.ColumnMembers)
            {
                contextKeys.Add(member.Dimension.Id);
            }

            return contextKeys;
        }

        /// <summary>
        /// Retorna a lista de células por hash de contexto
        /// </summary>
        /// <param name="contextValues">Lista com os valores dos membros selecionados na mesma ordem da url da página.</param>
        /// <param name="rowSeekIndex">Índice da linha específica para retornar valores na dimensões abertas da tabela.</param>
        /// <param name="columnSeekIndex">Índice da coluna específica para retornar valores na dimensões abertas da tabela.</param>
        /// <returns>Lista de células da tabela.</returns>
        private List<FormTableCellVO> GetFormTableCellHash(List<string> contextValues, int? rowSeekIndex = null, int? columnSeekIndex = null)
        {
            EnsureCacheHash();

            // contextValues is split into three consecutive slices. For 2 restrictions, 1 row
            // dimension and 2 column dimensions, the slices are [0,2) for restrictions, [2,3) for
            // rows and [3,5) for columns.
            int contextHash = this.CreateHash(contextValues, 0, this._cacheHashCountRestrictions);
            // A different restriction hash means the context points at another page, so no cell in
            // this table can match.
            if (this._cacheHashValueRestrictions != contextHash)
                return null;

            List<FormTableCellVO> result = new List<FormTableCellVO>();

            int rowHash = this.CreateHash(contextValues, this._cacheHashCountRestrictions, this._cacheHashCountRows);
            if (!this._cacheHashValuesRows.ContainsKey(rowHash))
                return null;

            int columnHash = this.CreateHash(contextValues, this._cacheHashCountRestrictions + this._cacheHashCountRows, this._cacheHashCountColumns);
            if (!this._cacheHashValuesColumns.ContainsKey(columnHash))
                return null;

            // Equal hashes can come from different ids, so these index lists may hold candidates
            // that do not really match. GetFormTableCellHash(Dictionary) confirms each one with
            // IsContextsEqual.
            List<int> rowIndices = this._cacheHashValuesRows[rowHash];
            List<int> columnIndices = this._cacheHashValuesColumns[columnHash];

            for (int i = 0; i < rowIndices.Count; i++)
            {
                int r = rowIndices[i];
                if (!rowSeekIndex.HasValue || rowSeekIndex.Value == r)
                {
                    for (int j = 0; j < columnIndices.Count; j++)
                    {
                        int c = columnIndices[j];
                        if (!columnSeekIndex.HasValue || columnSeekIndex.Value == c)
                        {
                            FormTableCellVO cell = this.Cells[r, c];
                            if (cell != null)
                                result.Add(cell);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Retorna a string pura dos membros para fazer hash.
        /// </summary>
        /// <param name="id">Identificação do membro selecionado.</param>
        /// <returns>Retorna identificação simplificada sem o código do servidor.</returns>
        private string SimplifyUniqueIds(String id)
        {
            Match match = _uniqueIdRegex.Match(id);
            if (!match.Success)
                return id;
            string dimensionCode = match.Groups[1].ToString();
            string memberRef = match.Groups[3].ToString();
            string dataMember = match.Groups[4].ToString();
            // Rebuilds the id without group 2, so a context id and a cell member id that differ
            // only in that segment produce the same hash key. Ids that do not match the pattern
            // are hashed unchanged.
            String result = "[" + dimensionCode + "].[&" + memberRef + "]" + dataMember;
            return result;
        }

        private int CreateHash(List<String> contextValues, int start, int count)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = start, s = start + count; i < s; i++)
            {
                builder.Append(SimplifyUniqueIds(contextValues[i]));
            }
            // Hashes the concatenation, not each id, so the order of contextValues must match the
            // key order from GetFormTableCellHashKeys: restrictions first, then row dimensions,
            // then column dimensions. string.GetHashCode is only stable within one process, so
            // these hashes are never stored; they are rebuilt on demand and marked
            // IgnoreDataMember.
            int result = builder.ToString().GetHashCode();
            return result;
        }

        private int CreateHash(FormTableDimensionMemberVO member)
        {
            int result = SimplifyUniqueIds(member.Id).GetHashCode();
            return result;
        }

        /// <summary>
        /// Limpa o cache do hash.
        /// </summary>
        public void ClearCacheHash()
        {
            _cacheHash = false;
            _cacheHashContextKeys = null;
            _cacheRestrictionsDictionary = null;
        }

        /// <summary>
        /// Verifica o hash.
        /// </summary>
        private void EnsureCacheHash()
        {
            // The cache is built only once. Adding rows, changing dimensions or changing
            // restriction members leaves it stale until ClearCacheHash is called. ClearCacheHash
            // does not reset _isLeafPages or the leaf dictionaries.
            if (_cacheHash)
                return;

            // The flag is set before building, so an exception part way through leaves a
            // half-built cache that is treated as complete.
            this._cacheHash = true;

            this._cacheHashCountRestrictions = this.Restrictions.Count;
            this._cacheHashValueRestrictions = this.CreateHash(this.Restrictions);

            this._cacheHashCountRows = 0;
            this._cacheHashCountColumns = 0;

            this._cacheHashValuesRows = new Dictionary<int, List<int>>();
            this._cacheHashValuesColumns = new Dictionary<int, List<int>>();

            this._cacheHashValuesRow = new List<Dictionary<int, List<int>>>();
            this._cacheHashValuesColumn = new List<Dictionary<int, List<int>>>();

            this._cacheHashKeysRow = new List<string>();
            foreach (FormTableDimensionVO row in this.Rows)
            {
                this._cacheHashKeysRow.Add(row.Id);
            }

            this._cacheHashKeysColumn = new List<string>();
            foreach (FormTableDimensionVO column in this.Columns)
            {
                this._cacheHashKeysColumn.Add(column.Id);
            }

            // Row members are read from column 0 only. This assumes every cell in a row shares the
            // same RowMembers, and that Cells[i, 0] exists for each row.
            for (int i = 0; i < this.Cells.CountRows; i++)
            {
                FormTableCellVO cell = this.Cells[i, 0];
                int rowHash = this.CreateHash(cell.RowMembers);

                // The row key count is taken from row 0. Every row must have the same number of
                // row members, or the context slices in GetFormTableCellHash will be misaligned.
                if (i == 0)
                    this._cacheHashCountRows = cell.RowMembers.Count;

                InsertHash(this._cacheHashValuesRows, rowHash, i);

                for (int j = 0; j < cell.RowMembers.Count; j++)
                {
                    // There is one dictionary per row-dimension position, created while reading
                    // row 0. If a later row has more members than row 0, indexing
                    // _cacheHashValuesRow[j] throws.
                    if (i == 0)
                        this._cacheHashValuesRow.Add(new Dictionary<int, List<int>>());

                    Dictionary<int, List<int>> cacheHashValues = this._cacheHashValuesRow[j];

                    int newRowHash = this.CreateHash(cell.RowMembers[j]);
                    if (!cacheHashValues.ContainsKey(newRowHash))
                        cacheHashValues.Add(newRowHash, new List<int>());

                    cacheHashValues[newRowHash].Add(i);
                }
            }
            // The column index mirrors the row index: column members are read from row 0 of each
            // column.
            for (int i = 0; i < this.Cells.CountColumns; i++)
            {
                FormTableCellVO cell = this.Cells[0, i];
                int columnHash = this.CreateHash(cell.ColumnMembers);

                if (i == 0)
                    this._cacheHashCountColumns = cell.ColumnMembers.Count;

                InsertHash(this._cacheHashValuesColumns, columnHash, i);

                for (int j = 0; j < cell.ColumnMembers.Count; j++)
                {
                    if (i == 0)
                        this._cacheHashValuesColumn.Add(new Dictionary<int, List<int>>());

                    Dictionary<int, List<int>> cacheHashValues = this._cacheHashValuesColumn[j];

                    int newColumnHash = this.CreateHash(cell.ColumnMembers[j]);
                    if (!cacheHashValues.ContainsKey(newColumnHash))
                        cacheHashValues.Add(newColumnHash, new List<int>());

                    cacheHashValues[newColumnHash].Add(i);
                }
            }
        }

        /// <summary>
        /// Cria o hash das dimensões selecionadas.
        /// </summary>
        /// <param name="dimensions">Hash das dimensões.</param>
        /// <returns>Hash gerado.</returns>
        private int CreateHash(FormTableDimensionCollectionVO dimensions)
        {
            List<String> data = new List<string>();
            foreach (FormTableDimensionVO item in dimensions)
            {
                data.Add(item.MemberSelected.Id);
            }

            int result = this.CreateHash(data, 0, data.Count);

            return result;
        }

        /// <summary>
        /// Cria o hash dos membros informados.
        /// </summary>
        /// <param name="members">Membros para o hash.</param>
        /// <returns>Hash gerado.</returns>
        private int CreateHash(FormTableDimensionMemberCollectionVO members)
        {
            List<String> data = new List<string>();
            for (int i = 0; i < members.Count; i++)
            {
                FormTableDimensionMemberVO member = members[i];
                data.Add(member.Id);
            }

            int result = this.CreateHash(data, 0, data.Count);

            return result;
        }

        /// <summary>
        /// Atualiza o mapeamento do hash.
        /// </summary>
        /// <param name="cacheHashValues">Mapa entre hash e dados.</param>
        /// <param name="hash">Hash calculado.</param>
        /// <param name="index">Índice da célula.</param>
        private void InsertHash(Dictionary<Int32, List<Int32>> cacheHashValues, int hash, int index)
        {
            if (!cacheHashValues.ContainsKey(hash))
                cacheHashValues.Add(hash, new List<int>());

            cacheHashValues[hash].Add(index);
        }

        /// <summary>
        /// Retorna a célula da tabela procurando pelas restrições da tabela e pelos membros selecionados.
        /// </summary>
        /// <param name="context">Contexto para pesquisar as células.</param>
        /// <returns>Lista de células que estão dentro da interseção do contexto.</returns>
        public List<FormTableCellVO> GetFormTableCellsHash(Dictionary<String, List<String>> context)
        {
            List<FormTableCellVO> result = new List<FormTableCellVO>();

            if (this.Cells.Count == 0)
                return result;

            Dictionary<String, String> restrictions = this.CreateRestrictionsDictionary();

            // Valida se o contexto não inclui restrições.
            foreach (KeyValuePair<String, String> pair in restrictions)
            {
                // A context that names a restriction dimension but not its selected member cannot
                // intersect this page, so the result is empty.
                if (context.ContainsKey(pair.Key) && !context[pair.Key].Contains(pair.Value))
                    return result;
            }

            // Remove as restrições do contexto.
            Dictionary<String, List<String>> newContext = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<String, List<String>> pair in context)
            {
                // Restriction dimensions are removed once they are validated, because only row and
                // column dimensions are indexed by hash.
                if (!restrictions.ContainsKey(pair.Key))
                    newContext.Add(pair.Key, pair.Value);
            }

            // When only restrictions were given, or the context is empty, and all of them matched,
            // every cell is in the intersection.
            if (newContext.Count == 0)
            {
                result.AddRange(this.Cells);
                return result;
            }

            this.EnsureCacheHash();

            // With one dimension a single lookup is enough. With several dimensions the
            // per-dimension results are intersected.
            if (newContext.Count == 1)
                return this.GetFormTableCellsHashTrivial(newContext);

            return this.GetFormTableCellsHashComplex(newContext);
        }

        private List<FormTableCellVO> GetFormTableCellsHashTrivial(Dictionary<string, List<string>> context)
        {
            foreach (KeyValuePair<String, List<String>> pair in context)
            {
                return this.GetFormTableCellsHashTrivial(pair.Key, pair.Value);
            }

            return new List<FormTableCellVO>();
        }

        private List<FormTableCellVO> GetFormTableCellsHashTrivial(String dimensionCode, List<String> values)
        {
            // Row dimensions are checked before column dimensions. If a dimension code is in
            // neither, no cells are returned.
            int dimensionIndex = this._cacheHashKeysRow.IndexOf(dimensionCode);
            if (dimensionIndex >= 0)
            {
                return this.GetFormTableCellsHashTrivialRow(dimensionIndex, this._cacheHashValuesRow[dimensionIndex], values);
            }

            dimensionIndex = this._cacheHashKeysColumn.IndexOf(dimensionCode);
            if (dimensionIndex >= 0)
            {
                return this.GetFormTableCellsHashTrivialColumn(dimensionIndex, this._cacheHashValuesColumn[dimensionIndex], values);
            }

            return new List<FormTableCellVO>();
        }


        private List<FormTableCellVO> GetFormTableCellsHashTrivialRow(int index, Dictionary<int, List<int>> hashValues, List<String> values)
        {
            List<FormTableCellVO> formTableCells = new List<FormTableCellVO>();

            for (int i = 0; i < values.Count; i++)
            {
                String id = SimplifyUniqueIds(values[i]);
                int hashValue = id.GetHashCode();
                if (hashValues.ContainsKey(hashValue))
                {
                    List<int> rows = hashValues[hashValue];
                    foreach (int row in rows)
                    {
                        for (int j = 0; j < this.Cells.CountColumns; j++)
                        {
                            FormTableCellVO cell = this.Cells[row, j];
                            // A hash hit can be a collision, so the first cell of each candidate
                            // row is checked against the real simplified id. A mismatch skips the
                            // whole row. Only the cell in column 0 is compared, because all cells
                            // in a row share its row members.
                            if (j == 0)
                            {
                                String innerId = SimplifyUniqueIds(cell.RowMembers[index].Id);

                                if (innerId != id)
                                    break;
                            }

                            // Duplicate ids in values, or two values that simplify to the same id,
                            // add the same cells more than once.
                            formTableCells.Add(cell);
                        }
                    }
                }
            }

            return formTableCells;
        }

        private List<FormTableCellVO> GetFormTableCellsHashTrivialColumn(int index, Dictionary<int, List<int>> hashValues, List<String> values)
        {
            List<FormTableCellVO> formTableCells = new List<FormTableCellVO>();

            for (int i = 0; i < values.Count; i++)
            {
                String id = SimplifyUniqueIds(values[i]);
                int hashValue = id.GetHashCode();
                if (hashValues.ContainsKey(hashValue))
                {
                    List<int> columns = hashValues[hashValue];
                    foreach (int column in columns)
                    {
                        for (int j = 0; j < this.Cells.CountRows; j++)
                        {
                            FormTableCellVO cell = this.Cells[j, column];
                            // This is the same collision check as for rows, done on row 0 of each
                            // candidate column.
                            if (j == 0)
                            {
                                String innerId = SimplifyUniqueIds(cell.ColumnMembers[index].Id);

                                if (innerId != id)
                                    break;
                            }

                            formTableCells.Add(cell);
                        }
                    }
                }
            }

            return formTableCells;
        }

        /// <summary>
        /// Recupera o dicionário de restrições da tabela.
        /// </summary>
        /// <returns>Dicionário.</returns>
        private Dictionary<String, String> CreateRestrictionsDictionary()
        {
            if (this._cacheRestrictionsDictionary == null)
                this._cacheRestrictionsDictionary = this.CreateRestrictionsDictionaryInternal();

            return this._cacheRestrictionsDictionary;
        }

        /// <summary>
        /// Recupera o dicionário de restrições da tabela.
        /// </summary>
        /// <returns>Dicionário.</returns>
        private Dictionary<String, String> CreateRestrictionsDictionaryInternal()
        {
            Dictionary<String, String> result = new Dictionary<String, String>();
            foreach (FormTableDimensionVO dimension in this.Restrictions)
            {
                result.Add(dimension.Id, dimension.MemberSelected.Id);
            }
            return result;
        }

        /// <summary>
        /// Realiza a pesquisa das células que tem a interseção complexa.
        /// </summary>
        /// <param name="context">Contexto de pesquisa</param>
        /// <returns>Lista de células</returns>
        private List<FormTableCellVO> GetFormTableCellsHashComplex(Dictionary<string, List<string>> context)
        {
            List<FormTableCellVO> formTableCells = null;
            foreach (KeyValuePair<String, List<String>> pair in context)
            {
                // Gera os membros do novo contexto.
                List<String> values = pair.Value;
                List<FormTableCellVO> formTableCellsByDimension = this.GetFormTableCellsHashTrivial(pair.Key, values);

                // Gera a interseção entre os contextos.
                formTableCells = this.Intersection(formTableCells, formTableCellsByDimension);
            }

            return formTableCells ?? new List<FormTableCellVO>();
        }

        /// <summary>
        /// Recupera a lista de células de interseção.
        /// </summary>
        /// <param name="cells1">Células 1</param>
        /// <param name="cells2">Células 2</param>
        /// <returns>Lista de interseção das células 1 com as todas as células 2.</returns>
        private List<FormTableCellVO> Intersection(List<FormTableCellVO> cells1, List<FormTableCellVO> cells2)
        {
            if (cells1 == null)
                return cells2;
            if (cells2 == null)
                return cells1;

            // The smaller list is scanned against a row/column map of the larger one. The cell
            // order in the result follows the smaller list.
            List<FormTableCellVO> listIn = cells1.Count < cells2.Count ? cells1 : cells2;
            List<FormTableCellVO> listSeek = cells1.Count < cells2.Count ? cells2 : cells1;

            Dictionary<Int32, Dictionary<Int32, FormTableCellVO>> matrix = this.CreateMatrix(listSeek);
            List<FormTableCellVO> result = new List<FormTableCellVO>();

            foreach (FormTableCellVO cell in listIn)
            {
                if (Contains(matrix, cell))
                {
                    result.Add(cell);
                }
            }
            return result;
        }

        private Dictionary<Int32, Dictionary<Int32, FormTableCellVO>> CreateMatrix(List<FormTableCellVO> cells)
        {
            Dictionary<Int32, Dictionary<Int32, FormTableCellVO>> matrix = new Dictionary<int, Dictionary<Int32, FormTableCellVO>>();

            for (int i = 0; i < cells.Count; i++)
            {
                FormTableCellVO cell = cells[i];
                if (!matrix.ContainsKey(cell.RowIndex))
                    matrix.Add(cell.RowIndex, new Dictionary<Int32, FormTableCellVO>());
                // The map is keyed by position, not by reference. Two cells at the same row and
                // column count as the same cell.
                matrix[cell.RowIndex][cell.ColumnIndex] = cell;
            }
            return matrix;
        }

        private bool Contains(Dictionary<Int32, Dictionary<Int32, FormTableCellVO>> matrix, FormTableCellVO cell)
        {
            if (!matrix.ContainsKey(cell.RowIndex))
                return false;
            return matrix[cell.RowIndex].ContainsKey(cell.ColumnIndex);
        }

        /// <summary>
        /// Indica se existe um intersecção da dimensão com o contexto.
        /// </summary>
        /// <param name="contextIntersection">Contexto a ser verificado.</param>
        /// <returns>Se existe alguma célula na interseção.</returns>
        public bool HasFormTableCellsHashContextIntersection(Dictionary<String, String> contextIntersection)
        {
            List<String> hashKeys = this.GetFormTableCellHashKeys();
            // If the context covers every hash key, it names exactly one cell, so the single-cell
            // lookup is used. Otherwise it is treated as a partial context with one member per
            // dimension.
            if (hashKeys != null && contextIntersection.Count == hashKeys.Count)
                return this.GetFormTableCellHash(contextIntersection) != null;

            Dictionary<String, List<String>> context = this.Convert(contextIntersection);
            return this.GetFormTableCellsHash(context).Count > 0;
        }

        /// <summary>
        /// Converte o tipo de dicionário para contexto.
        /// </summary>
        /// <param name="contextIntersection">Dicionário a ser convertido.</param>
        /// <returns>Retorna a no formato do dicionário de contexto.</returns>
        private Dictionary<String, List<String>> Convert(Dictionary<String, String> contextIntersection)
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, string> pair in contextIntersection)
            {
                result.Add(pair.Key, new List<string>() { pair.Value });
            }
            return result;
        }

        /// <summary>
        /// Seta o valor da célula orderna por índice de linha e coluna
        /// </summary>
        /// <param name="rowIndex">Índice da linha</param>
        /// <param name="columnIndex">Índice da coluna</param>
        /// <param name="value">Valor da célula</param>
        public void SetCellValueNew(int rowIndex, int columnIndex, decimal value)
        {
            this.Cells[rowIndex, columnIndex].ValueNew = value;
        }

        /// <summary>
        /// Recupera o valor da célula orderna por índice de linha e coluna
        /// </summary>
        /// <param name="rowIndex">Índice da linha</param>
        /// <param name="columnIndex">Índice da coluna</param>
        /// <returns>Valor da célula ou zero caso a mesma esteja nula</returns>
        public decimal GetCellValue(int rowIndex, int columnIndex)
        {
            // An empty cell reads as zero. A missing cell throws.
            return this.Cells[rowIndex, columnIndex].Value ?? decimal.Zero;
        }

        /// <summary>
        /// Recupera uma lista com as posições das Linhas da tabela que possuem URL de imagem
        /// </summary>
        /// <returns>Posições das linhas que possuem URL de imagem</returns>
        public List<int> GetRowsWithImageURL()
        {
            List<int> rowIndices = new List<int>();

            for (int i = 0; i < this.cells.CountRows; i++)
            {
                if (this.cells.HasImageUrlInRow(i))
                    rowIndices.Add(i);
            }

            return rowIndices;
        }

        /// <summary>
        /// Recupera uma lista com as posições das colunas da tabela que possuem URL de imagem
        /// </summary>
        /// <returns>Posições das colunas que possuem URL de imagem</returns>
        public List<int> GetColumnsWithImageURL()
        {
            List<int> columnIndices = new List<int>();

            for (int i = 0; i < this.cells.CountColumns; i++)
            {
                if (this.cells.HasImageUrlInColumn(i))
                    columnIndices.Add(i);
            }

            return columnIndices;
        }

        public bool IsLeaf(int rowIndex, int columnIndex)
        {
            // The page-level check is cached for the life of the object. If any restriction member
            // has children, no cell is a leaf.
            if (!_isLeafPages.HasValue)
                _isLeafPages = IsLeafPages();
            if (!_isLeafPages.Value)
                return false;

            FormTableCellVO cell = null;

            if (!this._isLeafRow.ContainsKey(rowIndex))
            {
                cell = this.Cells[rowIndex, columnIndex];
                // A missing cell counts as a leaf and is not cached, so it is checked again on
                // later calls.
                if (cell == null)
                    return true;

                // Leaf status is cached per row index and per column index, using the first cell
                // asked for. This assumes all cells in a row share row members and all cells in a
                // column share column members.
                this._isLeafRow.Add(rowIndex, this.IsLeaf(cell.RowMembers));
            }

            if (!this._isLeafRow[rowIndex])
                return false;

            if (!this._isLeafColumn.ContainsKey(columnIndex))
            {
                if (cell == null)
                    cell = this.Cells[rowIndex, columnIndex];

                if (cell == null)
                    return true;

                this._isLeafColumn.Add(columnIndex, this.IsLeaf(cell.ColumnMembers));
            }

            if (!this._isLeafColumn[columnIndex])
                return false;

            return true;
        }

        private bool IsLeafPages()
        {
            foreach (FormTableDimensionVO restriction in this.Restrictions)
            {
                // When the time dimension is also in rows or columns, its restriction member is
                // ignored. The cell's own time member decides instead.
                if (restriction.IsTimeDimension && this.DimensionInColumnsOrRows(restriction.Id))
                    continue;
                FormTableDimensionMemberVO restrictionMember = restriction.MemberSelected;
                // With no selected member, the first member is used in its place. A restriction
                // with no members at all does not block leaf status.
                if (restrictionMember == null && restriction.Members.Count > 0)
                    restrictionMember = restriction.Members[0];
                if (restrictionMember != null && !this.IsLeaf(restrictionMember))
                    return false;
            }
            return true;
        }

        [IgnoreDataMember]
        private bool? _isLeafPages = null;

        private bool IsLeaf(FormTableDimensionMemberCollectionVO members)
        {
            foreach (FormTableDimensionMemberVO member in members)
            {
                if (!this.IsLeaf(member))
                    return false;
            }
            return true;
        }

        private bool IsLeaf(FormTableDimensionMemberVO member)
        {
            if (member.Member == null)
                return true;

            // A data member counts as a leaf even when its member has children, because it stands
            // for the parent's own value.
            if (member.IsDataMember || !member.Member.HasChildren)
                return true;

            return false;
        }

        /// <summary>
        /// Matches ids of the form [dimension].[x].[&amp;number] with an optional .DATAMEMBER
        /// suffix; group 1 is the dimension code, group 3 the signed number and group 4 the suffix.
        /// Group 2 is captured but dropped when simplifying, so two ids that differ only there hash
        /// the same.
        /// </summary>
        private static Regex _uniqueIdRegex = new Regex(@"\[([\w\s]+)\]\.\[([\w\s]+)\]\.\[&(\-?\d+)\](.DATAMEMBER)?");
    }
}
