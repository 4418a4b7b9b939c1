/*
 * A serializable list of spreadsheet cells with creation, removal and lookup helpers. The Create
 * overloads build a cell through MultiFormCellVO.Create and normally append it. Remove and Clear
 * can also unlink the cell from the Pages of each of its sources. Lookups filter by source code,
 * tab, visibility, position or cell type, and most of them return a new list, so editing the
 * collection does not change a result already returned.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Lista de células
    /// </summary>
    [DataContract]
    public class MultiFormCellCollectionVO : IEnumerable<MultiFormCellVO>
    {
        /// <summary>
        /// This field is the only DataMember, so it holds everything that survives serialization;
        /// Count, Cells and the enumerator all read it.
        /// </summary>
        [DataMember]
        private List<MultiFormCellVO> _cells = new List<MultiFormCellVO>();
        public int Count
        {
            get { return Cells.Count; }
        }

        private List<MultiFormCellVO> Cells
        {
            get { return _cells; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Yields by index and rereads Count on each step, so adding cells inside a foreach over
        /// this collection does not throw the way a List enumerator would, and the added cells are
        /// reached in the same loop.
        /// </summary>
        public IEnumerator<MultiFormCellVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return Cells[i];
            }
        }

        /// <summary>
        /// The given sources are copied into a fresh collection before the cell is built, and the
        /// cell is always appended; a null list throws in the foreach.
        /// </summary>
        public MultiFormCellVO Create(List<MultiFormSourceVO> sources, MultiFormCellType type, MultiFormSourceContextVO context, int rowIndex, int columnIndex, int? indent)
        {
            MultiFormSourceCollectionVO srcs = new MultiFormSourceCollectionVO();

            foreach (MultiFormSourceVO source in sources)
            {
                srcs.Add(source);
            }

            MultiFormCellVO cell = MultiFormCellVO.Create(srcs, type, context, rowIndex, columnIndex, indent);

            Add(cell);

            return cell;
        }

        public MultiFormCellVO Create(MultiFormSourceVO source, MultiFormCellType type, MultiFormSourceContextVO context, int rowIndex, int columnIndex, int? indent)
        {
            MultiFormCellVO cell = MultiFormCellVO.Create(new MultiFormSourceCollectionVO() { source }, type, context, rowIndex, columnIndex, indent);

            Add(cell);

            return cell;
        }

        /// <summary>
        /// With canInsert false the cell is built and returned but never added, so Count and every
        /// lookup ignore it.
        /// </summary>
        public MultiFormCellVO Create(MultiFormSourceCollectionVO sources, MultiFormCellType type, MultiFormSourceContextVO context, int rowIndex, int columnIndex, int? indent, bool canInsert = true)
        {
            MultiFormCellVO cell = MultiFormCellVO.Create(sources, type, context, rowIndex, columnIndex, indent);

            if (canInsert)
            {
                Add(cell);
            }

            return cell;
        }

        public void Add(MultiFormCellVO cell)
        {
            _cells.Add(cell);
        }

        public void AddRange(IEnumerable<MultiFormCellVO> cells)
        {
            foreach (var cell in cells)
            {
                Add(cell);
            }
        }

        public void Remove(MultiFormCellVO cell)
        {
            Remove(cell, true);
        }

        /// <summary>
        /// The cell is found by reference. Pages are unlinked even when the cell was not in the
        /// list, as long as canRemovePage is true. Pages are walked backwards so RemoveAt never
        /// shifts an entry not yet checked: Pages whose Cell values are [c, x, c] lose index 2,
        /// then index 0, leaving [x].
        /// </summary>
        public void Remove(MultiFormCellVO cell, bool canRemovePage)
        {
            int index = IndexOf(cell);

            if (index >= 0)
            {
                _cells.RemoveAt(index);
            }

            if (!canRemovePage)
            {
                return;
            }

            foreach (MultiFormSourceVO source in cell.Sources)
            {
                for (int i = source.Pages.Count - 1; i >= 0; i--)
                {
                    if (source.Pages[i].Cell == cell)
                    {
                        source.Pages.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Compares references and scans from the end, so if the same cell was added twice the
        /// higher index is returned; -1 means absent.
        /// </summary>
        private int IndexOf(MultiFormCellVO cell)
        {
            for (int i = _cells.Count - 1; i >= 0; i--)
            {
                if (_cells[i] == cell)
                {
                    return i;
                }
            }

            return -1;
        }

        public void Clear()
        {
            Clear(true);
        }

        /// <summary>
        /// Walks backwards because each Remove shrinks the list, so indices still to be visited
        /// stay valid.
        /// </summary>
        public void Clear(bool canRemovePage)
        {
            for (int i = Cells.Count - 1; i >= 0; i--)
            {
                Remove(Cells[i], canRemovePage);
            }
        }

        public List<MultiFormCellVO> GetCells(MultiFormSourceVO source)
        {
            return GetCells(source, false);
        }

        /// <summary>
        /// Matching is by source.Code through GetSource(int), not by reference. With onlyOneSource,
        /// cells that have zero or several sources are skipped.
        /// </summary>
        public List<MultiFormCellVO> GetCells(MultiFormSourceVO source, bool onlyOneSource)
        {
            List<MultiFormCellVO> cells = new List<MultiFormCellVO>();

            foreach (MultiFormCellVO cell in this)
            {
                if (onlyOneSource && cell.Sources.Count != 1)
                {
                    continue;
                }

                if (cell.Sources.GetSource(source.Code) != null)
                {
                    cells.Add(cell);
                }
            }

            return cells;
        }

        /// <summary>
        /// The break adds each cell at most once, even when several of the given sources match it.
        /// </summary>
        public List<MultiFormCellVO> GetCells(MultiFormSourceCollectionVO sources)
        {
            List<MultiFormCellVO> cells = new List<MultiFormCellVO>();

            foreach (MultiFormCellVO cell in this)
            {
                foreach (MultiFormSourceVO source in sources)
                {
                    if (cell.Sources.GetSource(source.Code) != null)
                    {
                        cells.Add(cell);
                        break;
                    }
                }
            }

            return cells;
        }

        /// <summary>
        /// Sources are first merged without repeats using List.Contains. Cells are then collected
        /// per source, so a cell linked to two distinct sources in the input appears twice in the
        /// result.
        /// </summary>
        public List<MultiFormCellVO> GetCells(List<MultiFormSourceCollectionVO> sourcesCollections)
        {
            List<MultiFormCellVO> cells = new List<MultiFormCellVO>();
            List<MultiFormSourceVO> sources = new List<MultiFormSourceVO>();
            foreach (MultiFormSourceCollectionVO sourcesCollection in sourcesCollections)
            {
                foreach (MultiFormSourceVO source in sourcesCollection)
                {
                    if (!sources.Contains(source))
                    {
                        sources.Add(source);
                    }
                }
            }

            foreach (MultiFormSourceVO source in sources)
            {
                cells.AddRange(GetCells(source));
            }
            return cells;
        }

        /// <summary>
        /// Returns the first visible cell at that position, or null. Hidden cells at the same
        /// position are ignored.
        /// </summary>
        public MultiFormCellVO GetCellVisible(int row, int column)
        {
            return Cells.Find(c => c.RowIndex == row && c.ColumnIndex == column && c.Visible);
        }

        public List<MultiFormCellVO> GetCellsVisible()
        {
            return Cells.FindAll(c => c.Visible);
        }

        /// <summary>
        /// Starts at 0, so an empty collection or one with only hidden cells returns 0.
        /// </summary>
        public int GetCellsVisibleLastRowIndex()
        {
            int lastRowIndex = 0;
            foreach (MultiFormCellVO cell in GetCellsVisible())
            {
                if (lastRowIndex < cell.RowIndex)
                {
                    lastRowIndex = cell.RowIndex;
                }
            }
            return lastRowIndex;
        }

        public int GetCellsVisibleLastColumnIndex()
        {
            int lastColumnIndex = 0;
            foreach (MultiFormCellVO cell in GetCellsVisible())
            {
                if (lastColumnIndex < cell.ColumnIndex)
                {
                    lastColumnIndex = cell.ColumnIndex;
                }
            }
            return lastColumnIndex;
        }

        /// <summary>
        /// A cell counts when any of its sources belongs to the tab, so a cell with sources on two
        /// tabs is returned for both.
        /// </summary>
        public List<MultiFormCellVO> GetCellsTab(MultiFormTabVO tab)
        {
            return Cells.FindAll(c => c.Sources.Inside(tab));
        }

        public MultiFormCellVO GetCellTab(int row, int column, MultiFormTabVO tab)
        {
            return Cells.Find(c => c.RowIndex == row && c.ColumnIndex == column && c.Sources.Inside(tab));
        }

        public List<MultiFormCellVO> GetCellsRowWithRowIndex(int rowIndex)
        {
            return Cells.FindAll(c => c.Type == MultiFormCellType.Row && c.RowIndex == rowIndex);
        }

        public List<MultiFormCellVO> GetCellsColumnWithColumnIndex(int columnIndex)
        {
            return Cells.FindAll(c => c.Type == MultiFormCellType.Column && c.ColumnIndex == columnIndex);
        }

        /// <summary>
        /// Uses Sources.Contains rather than a code match, unlike GetCells.
        /// </summary>
        public List<MultiFormCellVO> GetCellsSourcePage(MultiFormSourceVO source)
        {
            return Cells.FindAll(c => c.Type == MultiFormCellType.Page && c.Sources.Contains(source));
        }

        public List<MultiFormCellVO> GetCellsSourceRestricton(MultiFormSourceVO source)
        {
            return Cells.FindAll(c => c.Type == MultiFormCellType.Restriction && c.Sources.Contains(source));
        }
    }
}
