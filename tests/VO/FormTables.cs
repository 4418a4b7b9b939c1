/*
 * Page fills the rows, the single column and the scenario restriction first, then creates one cell
 * per account row. Each cell gets its own row and column member collections, created with the cell
 * as owner.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Tests.VO;

/// <summary>
/// A form page as the server builds it: Account rows (Sales, Rent, Revenue), one Time column
/// (2026) and the Budget scenario as restriction; cell values 10, 20, 30.
/// </summary>
internal static class FormTables
{
    public static FormTableVO Page(CubeVO cube, Dictionary<string, MemberVO> members)
    {
        var table = new FormTableVO();
        var rows = table.Rows.Add("acc", "Account");
        var column = table.Columns.Add("tim", "Time").Members.Add("[Time].[Time].[&1]", "2026", "2026");
        column.Member = members["2026"];
        var scenario = table.Restrictions.Add("sce", "Scenario");
        scenario.MemberSelected = scenario.Members.Add("[Scenario].[Scenario].[&1]", "Budget", "Budget");
        scenario.MemberSelected.Member = members["Budget"];
        var account = cube.getAccountDimension();
        // Index 0, 1, 2 yields Sales, Rent and Revenue at row indexes 0 to 2, all in column 0,
        // with values 10 × (index + 1): 10, 20 and 30.
        foreach (var (name, index) in new[] { "Sales", "Rent", "Revenue" }.Select((name, index) => (name, index)))
        {
            // Row ids use the account dimension's shorter unique id form, while the column and
            // scenario ids are literal strings.
            var row = rows.Members.Add(members[name].GenerateUniqueIdShorter(account), name, name);
            row.Member = members[name];
            var cell = table.Cells.Add(10 * (index + 1), index, 0);
            cell.Editable = true;
            cell.RowMembers = new FormTableDimensionMemberCollectionVO(cell);
            cell.RowMembers.Add(row);
            cell.ColumnMembers = new FormTableDimensionMemberCollectionVO(cell);
            cell.ColumnMembers.Add(column);
        }
        return table;
    }
}
