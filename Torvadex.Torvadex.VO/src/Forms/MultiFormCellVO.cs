namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena uma célula da planilha.
    /// </summary>
    [DataContract]
    public class MultiFormCellVO
    {
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public MultiFormCellVO()
        {
            // Starts with an empty source collection so that Create can add to it directly.
            Sources = new MultiFormSourceCollectionVO();
        }

        #region Propriedades

        #region Publico

        /// <summary>
        /// Lista de Origens que a célula tem.
        /// Uma célula pode ter mais de uma origem caso seja uma célula de validação, com mais de 1 origem.
        /// </summary>
        [DataMember]
        public MultiFormSourceCollectionVO Sources { get; set; }

        /// <summary>
        /// Contexto de dados da célula.
        /// </summary>
        [DataMember]
        public MultiFormSourceContextVO Context { get; set; }

        /// <summary>
        /// Linha do Excel em que a célula ocupa.
        /// </summary>
        [DataMember]
        public int RowIndex { get; set; }

        /// <summary>
        /// Coluna do Excel em que a célula ocupa.
        /// </summary>
        [DataMember]
        public int ColumnIndex { get; set; }

        /// <summary>
        /// Tipo da célula.
        /// </summary>
        [DataMember]
        public MultiFormCellType Type { get; set; }

        /// <summary>
        /// Espaçamento do membro contido na célula na tabela dinâmica.
        /// Obs: Valores acima de 0 afetam o layout do XML.
        /// </summary>
        [DataMember]
        public int? Indent { get; set; }

        #endregion

        #region Controle

        /// <summary>
        /// Verifica se a célula esta visivel atraves da visibilidade da origem dela.
        /// </summary>
        public bool Visible
        {
            // Visible when at least one source is visible. A cell with no sources is never
            // visible.
            get
            {
                foreach (MultiFormSourceVO source in Sources)
                {
                    if (source.Visible)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Obtém o código da aplicação da célula com base no código
        /// da primeira origem que ela contém.
        /// </summary>
        public int? ApplicationCode
        {
            get
            {
                // Taken from the first source only; null when the cell has no sources.
                return Sources.ApplicationCode;
            }
        }

        #endregion


        #endregion

        #region Funções

        #region Publico

        /// <summary>
        /// Clona a célula para uma nova origem
        /// </summary>
        /// <param name="sources">Nova origem para a célula</param>
        /// <param name="cloneContext">Define se o contexto da célula clonada deverá ser o mesmo objeto do clonado</param>
        /// <returns>Célula Clonada</returns>
        public MultiFormCellVO Clone(MultiFormSourceCollectionVO sources, bool cloneContext = false)
        {
            // Without cloneContext, both cells share the same context object, so a change made
            // through either one shows in both. Cloning needs Context to be non-null.
            return Create(sources, Type, cloneContext ? Context.Clone() : Context, RowIndex, ColumnIndex, Indent);
        }

        /// <summary>
        /// Cria uma nova célula.
        /// </summary>
        /// <param name="sources">Coleção de origens que será associada à célula.</param>
        /// <param name="type">Tipo da célula.</param>
        /// <param name="context">Contexto de dados da célula.</param>
        /// <param name="rowIndex">Linha em que a célula ocupará.</param>
        /// <param name="columnIndex">Coluna em que a célula ocupará.</param>
        /// <param name="indent">Espaçamento do membro contido na célula na tabela dinâmica.</param>
        /// <returns>Célula</returns>
        public static MultiFormCellVO Create(MultiFormSourceCollectionVO sources, MultiFormCellType type, MultiFormSourceContextVO context, int rowIndex, int columnIndex, int? indent)
        {
            MultiFormCellVO cell = new MultiFormCellVO();
            
            // Sources are copied into the cell's own collection. The source objects themselves are
            // shared, not cloned.
            foreach (MultiFormSourceVO source in sources)
            {
                cell.Sources.Add(source);
            }
            
            cell.Type = type;
            cell.Context = context;
            cell.RowIndex = rowIndex;
            cell.ColumnIndex = columnIndex;
            cell.Indent = indent;

            return cell;
        }
        
        /// <summary>
        /// The bounds are inclusive on all four sides. For example, rows 2–4 and columns 1–3
        /// contain the cell at (4, 3).
        /// </summary>
        public bool IsInsideRectangle(int rowFirst, int columnFirst, int rowLast, int columnLast)
        {
            return rowFirst <= this.RowIndex &&
                columnFirst <= this.ColumnIndex &&
                this.RowIndex <= rowLast &&
                this.ColumnIndex <= columnLast;
        }

        public bool IsEqual(MultiFormCellVO cell)
        {
            return this.IsEqual(cell, true);
        }

        /// <summary>
        /// Sources and Indent are not compared. Context must be non-null on this cell, and the
        /// other cell must not be null. Passing checkRowIndex false lets cells in different rows
        /// compare as equal.
        /// </summary>
        public bool IsEqual(MultiFormCellVO cell, bool checkRowIndex)
        {
            if (!Context.IsEqual(cell.Context))
            {
                return false;
            }

            if (checkRowIndex && this.RowIndex != cell.RowIndex)
            {
                return false;
            }

            if (this.ColumnIndex != cell.ColumnIndex)
            {
                return false;
            }

            if (Type != cell.Type)
            {
                return false;
            }

            return true;
        }

        #endregion

        #endregion
    }
}
