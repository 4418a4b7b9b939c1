/*
 * Holds the cells of a form table as a list of rows, where each row is a list of cells that can be
 * shorter than the others or hold null gaps. It reads the rows as a rectangle whose width is the
 * longest row. Add, SetCell, Clear and the row and column removals change the lists, then drop the
 * cached width and flat array and ask the owning FormTableVO to clear its hash cache. Lookups by
 * index, by row and column, by range or by context return null for positions outside a row instead
 * of throwing. Row and column removals can renumber the RowIndex or ColumnIndex stored on the
 * cells that follow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class FormTableCellCollectionVO : IEnumerable<FormTableCellVO>
    {
        #region Public Attributes

        public FormTableVO FormTable
        {
            get { return formTable; }
        }

        List<List<FormTableCellVO>> Cells
        {
            get { return cells; }
        }

        /// <summary>
        /// Counts the full rectangle, gaps included: rows of lengths 3 and 1 give 2 * 3 = 6.
        /// </summary>
        public int Count
        {
            get { return Cells.Count == 0 ? 0 : CountRows * CountColumns; }
        }

        public int CountRows
        {
            get { return Cells.Count; }
        }

        /// <summary>
        /// The width is computed once and kept until ClearCache runs; the methods that change row
        /// lengths clear it through ClearCache.
        /// </summary>
        public int CountColumns
        {
            get
            {
                if (!_countColumns.HasValue)
                    _countColumns = CountColumnsInternal();
                return _countColumns.Value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        FormTableVO formTable = null;

        [System.Runtime.Serialization.DataMember]
        List<List<FormTableCellVO>> cells = null;

        /// <summary>
        /// The caches for CountColumns and ToArray are not serialized, so a deserialized collection
        /// starts with both empty and rebuilds them on first use.
        /// </summary>
        [System.NonSerialized]
        private int? _countColumns = null;

        [System.NonSerialized]
        private FormTableCellVO[] _array = null;

        /// <summary>
        /// Flat row-major index over the rectangle, resolved by getCell(int).
        /// </summary>
        public FormTableCellVO this[int index]
        {
            get { return getCell(index); }
        }

        public FormTableCellVO this[int row, int column]
        {
            get { return getCell(row, column); }
        }

        /// <summary>
        /// Null when there is no owning table.
        /// </summary>
        public bool? HasPercentageInPagesRestrictions
        {
            get { return formTable?.HasPercentageInPagesRestrictions; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The table is needed later, because ClearCache calls its ClearCacheHash; with a null
        /// table, Add, SetCell, Clear and the removals would throw.
        /// </summary>
        public FormTableCellCollectionVO(FormTableVO formTable)
        {
            this.formTable = formTable;
            this.cells = new List<List<FormTableCellVO>>();
        }

        #endregion

        #region IEnumerator

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<FormTableCellVO> GetEnumerator()
        {
            // Walks the full rectangle; null gaps and the missing end of a row shorter than
            // CountColumns are yielded as null.
            for (int i = 0; i < CountRows; i++)
            {
                List<FormTableCellVO> row = cells[i];
                for (int j = 0; j < CountColumns; j++)
                {
                    yield return j < row.Count ? row[j] : null;
                }
            }
        }

        #endregion

        #region Methods Add and Clear

        /// <summary>
        /// Grows the table as needed: missing rows are appended empty and the target row is padded
        /// with nulls up to columnIndex. For example, Add(5m, 2, 3) on an empty table leaves two
        /// empty rows and a third row of three nulls followed by the new cell. A cell already at
        /// that position is replaced.
        /// </summary>
        public FormTableCellVO Add(decimal? value, int rowIndex, int columnIndex)
        {
            FormTableCellVO cell = new FormTableCellVO(this, rowIndex, columnIndex);
            cell.Value = value;

            while (Cells.Count < rowIndex + 1)
                Cells.Add(new List<FormTableCellVO>());

            while (Cells[rowIndex].Count < columnIndex + 1)
            {
                Cells[rowIndex].Add(null);
            }

            // Padding widens the row, and a cell put in place of another, or of a null gap, is not
            // yet in the cached array, so the cached width and array are dropped once here.
            Cells[rowIndex][columnIndex] = cell;
            ClearCache();

            return cell;
        }

        /// <summary>
        /// Besides the local caches, this also clears the owning table's hash cache.
        /// </summary>
        private void ClearCache()
        {
            _countColumns = null;
            _array = null;
            formTable.ClearCacheHash();
        }

        public void Clear()
        {
            Cells.Clear();
            ClearCache();
        }

        #endregion Methods Add and Clear

        #region Methods get/set cell

        /// <summary>
        /// Moves down one row for each CountColumns subtracted, so with width 3, index 7 becomes
        /// row 2, column 1. The Count check also keeps the loop from running forever when the width
        /// is 0. A negative index skips the loop and gets null from getCell(row, column).
        /// </summary>
        public FormTableCellVO getCell(int index)
        {
            if (Count == 0)
                return null;

            int row = 0;
            while (index >= CountColumns)
            {
                index -= CountColumns;
                row++;
            }

            return getCell(row, index);
        }

        /// <summary>
        /// Returns null for negative or out-of-range positions and for null gaps alike, so a gap
        /// and a position outside the table look the same to callers.
        /// </summary>
        public FormTableCellVO getCell(int row, int column)
        {
            if (row < 0 || column < 0)
                return null;

            if (Cells.Count <= row)
                return null;

            List<FormTableCellVO> columns = Cells[row];
            if (columns.Count <= column)
                return null;

            return columns[column];
        }

        /// <summary>
        /// Only replaces a cell at a position that already exists and returns false otherwise; the
        /// given cell's RowIndex and ColumnIndex are not changed.
        /// </summary>
        public bool SetCell(int row, int column, FormTableCellVO cell)
        {
            if (row < 0 || column < 0)
                return false;

            if (Cells.Count <= row)
                return false;

            if (Cells[row].Count <= column)
                return false;

            Cells[row][column] = cell;
            ClearCache();
            return true;
        }

        #endregion

        public List<FormTableCellVO> GetCells(int rowStart, int columnStart, int rowEnd, int columnEnd)
        {
            return GetCells(rowStart, columnStart, rowEnd, columnEnd, false);
        }

        /// <summary>
        /// Both bounds are inclusive. Null gaps and positions outside the table are skipped, and
        /// with onlyEditable set only cells whose Editable is true are kept.
        /// </summary>
        public List<FormTableCellVO> GetCells(int rowStart, int columnStart, int rowEnd, int columnEnd, bool onlyEditable)
        {
            List<FormTableCellVO> cells = new List<FormTableCellVO>();
            for (int i = rowStart; i <= rowEnd; i++)
            {
                for (int j = columnStart; j <= columnEnd; j++)
                {
                    FormTableCellVO cell = getCell(i, j);
                    if (cell != null && (!onlyEditable || cell.Editable))
                        cells.Add(cell);
                }
            }

            return cells;
        }

        /// <summary>
        /// Returns the first cell, in row-major order, whose CreateContext(true, true) matches the
        /// given context key for key.
        /// </summary>
        public FormTableCellVO GetCell(Dictionary<string, string> context)
        {
            foreach (FormTableCellVO cell in this)
                if (cell != null && Equal(cell.CreateContext(true, true), context))
                    return cell;

            return null;
        }

        /// <summary>
        /// Two contexts match when they have the same count and every key of the first is in the
        /// second with the same value. Because the counts are equal, this is a two-way match.
        /// String values compare by content.
        /// </summary>
        private bool Equal(Dictionary<string, string> context1, Dictionary<string, string> context2)
        {
            if (context1.Count != context2.Count)
                return false;

            foreach (KeyValuePair<string, string> kv in context1)
            {
                if (!context2.ContainsKey(kv.Key))
                    return false;

                if (kv.Value != context2[kv.Key])
                    return false;
            }

            return true;
        }

        #region Methods

        /// <summary>
        /// Returns the cached array itself, so every caller shares one instance until the next
        /// ClearCache.
        /// </summary>
        public FormTableCellVO[] ToArray()
        {
            if (_array == null)
                _array = ToArrayInternal();
            return _array;
        }

        /// <summary>
        /// Rows are joined without padding, so null gaps are kept but short rows are not widened;
        /// with jagged rows the positions here differ from those of getCell(index).
        /// </summary>
        private FormTableCellVO[] ToArrayInternal()
        {
            List<FormTableCellVO> ret = new List<FormTableCellVO>();
            for (int i = 0; i < cells.Count; i++)
            {
                ret.AddRange(cells[i]);
            }
            return ret.ToArray();
        }

        #endregion Methods

        #region Misc methos

        /// <summary>
        /// True when any cell in the row is Visible; a row index at or past the end gives false.
        /// </summary>
        public bool isRowVisible(int row)
        {
            if (Cells.Count <= row)
                return false;

            for (int i = 0; i < Cells[row].Count; i++)
                if (Cells[row][i].Visible)
                    return true;

            return false;
        }

        /// <summary>
        /// A cell becomes visible only if both its row flag and its column flag are true. The lists
        /// need at least CountRows and CountColumns entries, and every position needs a cell.
        /// </summary>
        public void setVisibility(List<bool> rowsVisibility, List<bool> columnsVisibility)
        {
            for (int i = 0; i < CountRows; i++)
                for (int j = 0; j < CountColumns; j++)
                    getCell(i, j).Visible = rowsVisibility[i] && columnsVisibility[j];
        }

        #endregion

        #region Manipulação das Linhas
        /// <summary>
        /// Recupera todas as células em uma determinada linha.
        /// </summary>
        public List<FormTableCellVO> getCellsInRow(int row)
        {
            // Null gaps are left out, so a position in the result need not equal the column index.
            List<FormTableCellVO> ret = new List<FormTableCellVO>();

            for (int i = 0; i < CountColumns; i++)
            {
                FormTableCellVO aux = this[row, i];

                if (aux != null)
                    ret.Add(aux);
            }

            return ret;
        }

        /// <summary>
        /// Remove uma determinada linha e renumera os índices das linhas seguintes.
        /// </summary>
        public bool RemoveRow(int row)
        {
            return RemoveRow(row, true);
        }

        /// <summary>
        /// When reindex is true, cells of the following rows have their RowIndex lowered by one.
        /// When it is false, their stored RowIndex stays one above their new row.
        /// </summary>
        public bool RemoveRow(int row, bool reindex)
        {
            if (CountRows <= row)
                return false;

            cells.RemoveAt(row);
            ClearCache();
            if (!reindex)
                return true;

            for (int i = row; i < CountRows; i++)
                foreach (FormTableCellVO cell in cells[i])
                    cell.RowIndex--;

            return true;
        }

        /// <summary>
        /// Only the row lists are exchanged; the cells keep their old RowIndex, which ReindexRows
        /// brings back in line with their positions.
        /// </summary>
        public void SwapRow(int row, int rowSwap)
        {
            List<FormTableCellVO> auxCells = cells[row];
            cells[row] = cells[rowSwap];
            cells[rowSwap] = auxCells;
            formTable.ClearCacheHash();
        }

        /// <summary>
        /// Looks at the cell in column 0 and the last entry of its RowMembers list. The row has an
        /// image URL when that member has a property whose attribute type is IMAGEURL and whose
        /// value is not empty.
        /// </summary>
        internal bool HasImageUrlInRow(int row)
        {
            FormTableCellVO cell = this[row, 0];
            FormTableDimensionMemberVO firstRowMember = cell.RowMembers.Members[cell.RowMembers.Members.Count - 1];

            if (firstRowMember == null || firstRowMember.Member == null)
                return false;

            List<PropertyVO> properties = firstRowMember.Member.getProperties();

            if (properties.Count == 0)
                return false;

            return properties.Find(p => p.Attribute != null && p.Attribute.getAttributeType() == attributeTypes.IMAGEURL && !string.IsNullOrEmpty(p.getValue())) != null;
        }

        /// <summary>
        /// Sets each cell's RowIndex to its current row position, for example after SwapRow or
        /// RemoveRow(row, false).
        /// </summary>
        public void ReindexRows()
        {
            for (int i = 0; i < CountRows; i++)
                foreach (FormTableCellVO cell in cells[i])
                    cell.RowIndex = i;

            ClearCache();
        }

        #endregion

        #region Manipulação das Colunas
        /// <summary>
        /// Recupera todas as células em uma determinada coluna.
        /// </summary>
        public List<FormTableCellVO> getCellsInColumn(int column)
        {
            // Null gaps are skipped, as in getCellsInRow.
            List<FormTableCellVO> ret = new List<FormTableCellVO>();

            for (int i = 0; i < CountRows; i++)
            {
                FormTableCellVO aux = this[i, column];

                if (aux != null)
                    ret.Add(aux);
            }

            return ret;
        }

        /// <summary>
        /// Realiza a remoção de todas as intercessões de uma determinada coluna da planilha
        /// e realiza a renomeação dos índices das demais colunas restantes.
        /// </summary>
        public bool RemoveColumn(int column)
        {
            // Rows too short to hold the column are left as they are. In the other rows the cell
            // is removed, and the later non-null cells have their ColumnIndex lowered by one.
            if (CountColumns <= column)
                return false;

            for (int i = 0; i < CountRows; i++)
            {
                if (Cells[i].Count <= column)
                    continue;
                Cells[i].RemoveAt(column);
                for (int j = column; j < Cells[i].Count; j++)
                    if (this[i, j] != null)
                        this[i, j].ColumnIndex--;
            }

            // Empty rows at the bottom are then dropped, stopping at the last non-empty row. For
            // example, rows [a, b] and [c] that lose column 0 become [b] and [], and the empty
            // second row is removed.
            for (int i = Cells.Count - 1; i >= 0; i--)
            {
                if (Cells[i].Count > 0)
                    break;

                Cells.RemoveAt(i);
            }

            // The width is then recomputed lazily from the shortened rows.
            ClearCache();

            return true;
        }

        /// <summary>
        /// Each exchange goes through getCell and SetCell. SetCell clears the caches on every
        /// write, and a write happens only where the row already has that column.
        /// </summary>
        public void SwapColumn(int column, int columnSwap)
        {
            for (int i = 0; i < CountRows; i++)
            {
                FormTableCellVO cell = getCell(i, column);
                SetCell(i, column, getCell(i, columnSwap));
                SetCell(i, columnSwap, cell);
            }
        }

        /// <summary>
        /// Scans the ColumnMembers of the cell in row 0. A null member, or a member with no
        /// properties, ends the scan with false; the first member with a non-empty IMAGEURL
        /// property gives true.
        /// </summary>
        internal bool HasImageUrlInColumn(int column)
        {
            bool hasImage = false;

            foreach (FormTableDimensionMemberVO firstColumnMember in this[0, column].ColumnMembers.Members)
            {
                if (firstColumnMember == null || firstColumnMember.Member == null)
                    return false;

                List<PropertyVO> properties = firstColumnMember.Member.getProperties();

                if (properties.Count == 0)
                    return false;

                hasImage = properties.Find(p => p.Attribute != null && p.Attribute.getAttributeType() == attributeTypes.IMAGEURL && !string.IsNullOrEmpty(p.getValue())) != null;

                if (hasImage)
                    break;
            }

            return hasImage;
        }

        #endregion

        #region Privates methods
        /// <summary>
        /// The width is the longest row: rows of lengths 2, 5 and 3 give 5, and zero rows give 0.
        /// </summary>
        private int CountColumnsInternal()
        {
            if (CountRows == 0)
                return 0;

            int ret = 0;
            for (int i = CountRows - 1; i >= 0; i--)
            {
                int cur = Cells[i].Count;
                if (ret < cur)
                    ret = cur;
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Sets both stored indices of every cell from its position. It reads each row up to
        /// CountColumns, so every row must be full width and free of null gaps.
        /// </summary>
        public void Reindex()
        {
            for (int i = 0; i < CountRows; i++)
            {
                List<FormTableCellVO> row = cells[i];
                for (int j = 0; j < CountColumns; j++)
                {
                    FormTableCellVO cell = row[j];
                    cell.RowIndex = i;
                    cell.ColumnIndex = j;
                }
            }
            ClearCache();
        }
    }
}
