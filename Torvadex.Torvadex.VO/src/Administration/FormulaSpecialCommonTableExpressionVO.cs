/*
 * Plain property bag pairing a named common table expression's SQL with a temporary table name,
 * that table's SQL and its creation DDL.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    public class FormulaSpecialCommonTableExpressionVO
    {
        public string Name { get; set; }
        public string SQL { get; set; }
        public string TableTemporaryName { get; set; }
        public string TableTemporarySQL { get; set; }
        public string DDLCreateTemporaryTable { get; set; }
    }
}
