/*
 * Holds a serializable list of table cells, plus a lazily built lookup from source code to row to
 * column to cell. The lookup has no data member, so it is rebuilt on the first query after
 * deserialization. Add updates the lookup in place, while Remove and Clear drop it so it is
 * rebuilt on demand. Queries cover a single position across several sources, the nearest earlier
 * row with a cell, a rectangular range, and every cell of a source. AcceptChanges and HasChanges
 * delegate to each cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [DataContract]
  public class MultiFormTableCellCollectionVO : IEnumerable<MultiFormTableCellVO>
  {
    /// <summary>
    /// A null value means the lookup is not built yet. It is keyed by the SourceCode, RowIndex and
    /// ColumnIndex a cell had when it was indexed. Changing those values on a stored cell without
    /// calling ClearCache leaves lookups pointing at the old position.
    /// </summary>
    private Dictionary<int, Dictionary<int, Dictionary<int, MultiFormTableCellVO>>> _cellsCache;

    /// <summary>
    /// This is the only serialized state. It keeps every cell, including several at the same
    /// position, while the lookup holds just one of them.
    /// </summary>
    [DataMember]
    private List<MultiFormTableCellVO> _cells = new List<MultiFormTableCellVO>();

    public int Count
    {
      get { return Cells.Count; }
    }

    private List<MultiFormTableCellVO> Cells
    {
      get { return _cells; }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public IEnumerator<MultiFormTableCellVO> GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
      {
        yield return Cells[i];
      }
    }

    public void ClearCache()
    {
      _cellsCache = null;
    }

    /// <summary>
    /// Built in one pass over the list. When two cells share a source, row and column, the later
    /// one in list order replaces the earlier.
    /// </summary>
    private void EnsureLoadedCache()
    {
      if (_cellsCache != null)
      {
        return;
      }

      _cellsCache = new Dictionary<int, Dictionary<int, Dictionary<int, MultiFormTableCellVO>>>();

      foreach (var cell in this)
      {
        if (!_cellsCache.ContainsKey(cell.SourceCode))
        {
          _cellsCache.Add(cell.SourceCode, new Dictionary<int, Dictionary<int, MultiFormTableCellVO>>());
        }

        var rows = _cellsCache[cell.SourceCode];

        if (!rows.ContainsKey(cell.RowIndex))
        {
          rows.Add(cell.RowIndex, new Dictionary<int, MultiFormTableCellVO>());
        }

        var _columns = rows[cell.RowIndex];

        if (!_columns.ContainsKey(cell.ColumnIndex))
        {
          _columns.Add(cell.ColumnIndex, cell);
        }
        else
        {
          _columns[cell.ColumnIndex] = cell;
        }
      }
    }

    /// <summary>
    /// Builds the lookup from the existing cells first, then places the new cell. A cell already at
    /// that position is replaced, so the newest cell is the one found.
    /// </summary>
    private void AddCellCache(MultiFormTableCellVO cell)
    {
      EnsureLoadedCache();

      if (!_cellsCache.ContainsKey(cell.SourceCode))
      {
        _cellsCache.Add(cell.SourceCode, new Dictionary<int, Dictionary<int, MultiFormTableCellVO>>());
      }

      var rows = _cellsCache[cell.SourceCode];

      if (!rows.ContainsKey(cell.RowIndex))
      {
        rows.Add(cell.RowIndex, new Dictionary<int, MultiFormTableCellVO>());
      }

      var _columns = rows[cell.RowIndex];

      if (!_columns.ContainsKey(cell.ColumnIndex))
      {
        _columns.Add(cell.ColumnIndex, cell);
      }
      else
      {
        _columns[cell.ColumnIndex] = cell;
      }
    }

    /// <summary>
    /// Uses 2 decimals when none is given.
    /// </summary>
    public MultiFormTableCellVO Create(int sourceCode, int row, int column, MultiFormTableCellValueType type, decimal? value)
    {
      return Create(sourceCode, row, column, type, value, 2);
    }

    public MultiFormTableCellVO Create(int sourceCode, int row, int column, MultiFormTableCellValueType type, decimal? value, int decimals)
    {
      MultiFormTableCellVO cell = new MultiFormTableCellVO();
      cell.SourceCode = sourceCode;
      cell.RowIndex = row;
      cell.ColumnIndex = column;
      cell.ValueType = type;
      cell.ValueDecimal = value;
      cell.Decimals = decimals;
      Add(cell);
      return cell;
    }

    /// <summary>
    /// Stores no decimal value and an empty list code. Decimals is not set.
    /// </summary>
    public MultiFormTableCellVO Create(int sourceCode, int row, int column, MultiFormTableCellValueType type, string value)
    {
      return Create(sourceCode, row, column, type, null, value, string.Empty);
    }

    public MultiFormTableCellVO Create(int sourceCode, int row, int column, MultiFormTableCellValueType type, decimal? valueDecimal, string valueText, string listCode)
    {
      MultiFormTableCellVO cell = new MultiFormTableCellVO();
      cell.SourceCode = sourceCode;
      cell.RowIndex = row;
      cell.ColumnIndex = column;
      cell.ValueType = type;
      cell.ValueDecimal = valueDecimal;
      cell.ValueText = valueText;
      cell.ValueListCode = listCode;
      Add(cell);
      return cell;
    }

    public MultiFormTableCellVO Create(int sourceCode, int row, int column, MultiFormTableCellValueType type, decimal? valueDecimal, string valueText, string listCode, bool isEditable)
    {
      MultiFormTableCellVO cell = new MultiFormTableCellVO();
      cell.SourceCode = sourceCode;
      cell.RowIndex = row;
      cell.ColumnIndex = column;
      cell.ValueType = type;
      cell.ValueDecimal = valueDecimal;
      cell.ValueText = valueText;
      cell.ValueListCode = listCode;
      cell.Editable = isEditable;
      Add(cell);
      return cell;
    }

    /// <summary>
    /// The lookup is updated before the list, and both end up holding the new cell.
    /// </summary>
    public void Add(MultiFormTableCellVO cell)
    {
      AddCellCache(cell);

      _cells.Add(cell);
    }

    /// <summary>
    /// Searches from the end and removes only the last occurrence of that exact instance. The
    /// lookup is cleared even when nothing was removed, and the next query rebuilds it.
    /// </summary>
    public void Remove(MultiFormTableCellVO cell)
    {
      for (int index = _cells.Count - 1; index >= 0; index--)
      {
        if (_cells[index] == cell)
        {
          _cells.RemoveAt(index);
          break;
        }
      }
      ClearCache();
    }

    public void Clear()
    {
      _cells.Clear();
      ClearCache();
    }

    /// <summary>
    /// Returns null as soon as the source, the row or the column is absent.
    /// </summary>
    public MultiFormTableCellVO GetCell(int rowIndex, int columnIndex, int sourceCode)
    {
      EnsureLoadedCache();

      if (!_cellsCache.ContainsKey(sourceCode))
      {
        return null;
      }

      var rows = _cellsCache[sourceCode];

      if (!rows.ContainsKey(rowIndex))
      {
        return null;
      }

      var _columns = rows[rowIndex];

      if (!_columns.ContainsKey(columnIndex))
      {
        return null;
      }

      return _columns[columnIndex];
    }

    /// <summary>
    /// Sources are tried in list order, and the first one that has a cell at that position wins.
    /// </summary>
    public MultiFormTableCellVO GetCell(int rowIndex, int columnIndex, List<int> sourcesCode)
    {
      foreach (var sourceCode in sourcesCode)
      {
        var cell = GetCell(rowIndex, columnIndex, sourceCode);

        if (cell != null)
        {
          return cell;
        }
      }
      return null;
    }

    /// <summary>
    /// Starts one row above rowIndex and walks toward 0. For example, with rowIndex 5 it checks
    /// rows 4, 3, 2, 1, 0 and returns the nearest cell found in any listed source. It returns null
    /// when rowIndex is 0 or no earlier row has a cell in that column.
    /// </summary>
    public MultiFormTableCellVO GetCellPreviousRow(int rowIndex, int columnIndex, List<int> sourcesCode)
    {
      rowIndex -= 1;
      MultiFormTableCellVO cell = null;

      while (cell == null && rowIndex >= 0)
      {
        cell = GetCell(rowIndex, columnIndex, sourcesCode);
        rowIndex--;
      }

      return cell;
    }

    /// <summary>
    /// Both ranges are inclusive, and empty positions are skipped. Results are grouped by source in
    /// list order, then by row, then by column. For example, rows 1..2 and columns 0..1 probe four
    /// positions per source. A source listed twice adds its cells twice.
    /// </summary>
    public List<MultiFormTableCellVO> GetCells(int rowIndex, int columnIndex, int rowLastIndex, int columnLastIndex, List<int> sourcesCode)
    {
      List<MultiFormTableCellVO> result = new List<MultiFormTableCellVO>();

      foreach (var sourceCode in sourcesCode)
      {
        for (int row = rowIndex; row <= rowLastIndex; row++)
        {
          for (int column = columnIndex; column <= columnLastIndex; column++)
          {
            var cell = GetCell(row, column, sourceCode);

            if (cell != null)
            {
              result.Add(cell);
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Reads the underlying list directly, so an out-of-range index throws instead of returning
    /// null.
    /// </summary>
    public MultiFormTableCellVO GetCell(int index)
    {
      return Cells[index];
    }

    /// <summary>
    /// Order follows the lookup dictionaries, not the list. A cell replaced by a later one at the
    /// same position is not returned.
    /// </summary>
    public List<MultiFormTableCellVO> GetCellsSource(int sourceCode)
    {
      EnsureLoadedCache();

      List<MultiFormTableCellVO> result = new List<MultiFormTableCellVO>();

      if (!_cellsCache.ContainsKey(sourceCode))
      {
        return result;
      }

      var rows = _cellsCache[sourceCode];

      foreach (var row in rows)
      {
        var columns = row.Value;

        foreach (var column in columns)
        {
          result.Add(column.Value);
        }
      }

      return result;
    }

    /// <summary>
    /// Concatenates the result for each source in list order. Duplicated source codes repeat their
    /// cells.
    /// </summary>
    public List<MultiFormTableCellVO> GetCellsSources(List<int> sourcesCode)
    {
      List<MultiFormTableCellVO> result = new List<MultiFormTableCellVO>();

      foreach (var sourceCode in sourcesCode)
      {
        result.AddRange(GetCellsSource(sourceCode));
      }

      return result;
    }

    public void AcceptChanges()
    {
      foreach (var cell in Cells)
      {
        cell.AcceptChanges();
      }
    }

    /// <summary>
    /// Stops at the first cell that reports changes.
    /// </summary>
    public bool HasChanges()
    {
      foreach (var cell in Cells)
      {
        if (cell.HasChanges())
        {
          return true;
        }
      }

      return false;
    }
  }
}
