/*
 * These xUnit tests exercise the formula value objects of the planning model. Most tests start
 * from SalesFormula, which builds a formula tree for Sales = (Revenue * 2) + Costs on the cube
 * returned by Planning. The tests then render that tree as query, planner, friendly and Excel
 * text, inspect what it uses, and rewrite it in place. The remaining tests cover cycle and
 * execution bookkeeping, cube formula groups and ordering, per-cell calculation expressions, and
 * form calculated members. Every test builds its own fixture through the helpers, so no state is
 * shared between tests and they can run in any order.
 */
using System.Text.RegularExpressions;
using Torvadex.Torvadex.VO.Administration;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.VO;

public class FormulaTests
{
    /// <summary>
    /// Replaces each whitespace run with one space and trims the result, so the expected strings do
    /// not depend on the line breaks or indentation the text generators emit. For example, "a\n
    /// *\t2 " becomes "a * 2".
    /// </summary>
    private static string Flat(string text) => Regex.Replace(text, @"\s+", " ").Trim();

    private static FormulaSpecialItemMemberVO Member(FormulaSpecialBlockVO parent, DimensionVO dimension, HierarchyVO hierarchy, MemberVO member, bool dataMember = false)
    {
        // The item is created with its parent block, so the returned item points at the block it
        // will be added to. Callers must still add it to that same block themselves.
        var item = new FormulaSpecialItemMemberVO(parent);
        item.Add(dimension, hierarchy, member, dataMember);
        return item;
    }

    /// <summary>
    /// Lag(lagged, -1) along time.
    /// </summary>
    private static FormulaSpecialItemLagVO Lag(FormulaSpecialBlockVO parent, Func<FormulaSpecialBlockVO, FormulaSpecialItemVO> lagged)
    {
        // The lag's inner block has to exist before the lagged factory is called, because the
        // factory receives lag.Block as the parent of the item it builds. The period is a separate
        // block that holds only the number -1.
        var lag = new FormulaSpecialItemLagVO(parent);
        lag.Block = new FormulaSpecialBlockVO(lag);
        lag.Block.Add(lagged(lag.Block));
        var period = new FormulaSpecialBlockVO(lag);
        period.Add(new FormulaSpecialItemNumberVO(period, -1));
        lag.Period = period;
        return lag;
    }

    /// <summary>
    /// Sales = (Revenue * 2) + Costs, on the planning cube.
    /// </summary>
    private static (CubeVO Cube, DimensionVO Account, Dictionary<string, MemberVO> Members, FormulaSpecialVO Formula) SalesFormula()
    {
        // Planning returns the cube, the account dimension, its Main hierarchy and a name-keyed
        // member map. The tests below look up Sales, Revenue, Costs, Rent and 2026 in that map.
        var (cube, account, main, members) = Planning();
        var formula = new FormulaSpecialVO { FormulaOriginal = new FormulaVO { Type = FormulaType.SPECIAL } };
        // The left member is built with formula.Block as its parent, but it is not added to the
        // block. The block therefore ends up holding exactly three items: the grouped inner block,
        // the Plus operator and Costs.
        formula.LeftMember = Member(formula.Block, account, main, members["Sales"]);
        var block = formula.Block;
        var inner = new FormulaSpecialBlockVO(block);
        inner.Add(Member(inner, account, main, members["Revenue"]));
        inner.Add(new FormulaSpecialItemOperatorVO(inner, FormulaSpecialItemOperatorType.Mult));
        inner.Add(new FormulaSpecialItemNumberVO(inner, 2));
        block.Add(inner);
        block.Add(new FormulaSpecialItemOperatorVO(block, FormulaSpecialItemOperatorType.Plus));
        block.Add(Member(block, account, main, members["Costs"]));
        return (cube, account, members, formula);
    }

    [Fact]
    public void V6_FormulaTreeAsQueryText()
    {
        var (cube, _, _, formula) = SalesFormula();
        // Setting Round on the grouped inner block changes how it renders. Instead of plain
        // parentheses it is expected as "Round( ... ,2)", with the precision as the second
        // argument.
        formula.Block[0].As<FormulaSpecialBlockVO>().Round = 2;

        Assert.Equal("[Account].[Main].[&4] = Round( [Account].[Main].[&2] * 2 ,2) + [Account].[Main].[&3]", Flat(formula.GetFormulaText(cube)));
    }

    [Fact]
    public void V7_PlannerAndExcelText()
    {
        var (cube, account, _, formula) = SalesFormula();
        var block = formula.Block;

        // The high-level text drops the dimension prefix from member references, and the friendly
        // text uses member names instead of codes. Passing the account dimension to
        // GetFriendlyFormulaText is expected to give the same friendly text.
        Assert.Equal("[Main].[&4] = ( [Main].[&2] * 2 ) + [Main].[&3]", Flat(formula.GetTextHighLevel(cube)));
        Assert.Equal("Sales = ( Revenue * 2 ) + Costs", Flat(formula.GetFriendlyFormulaText()));
        Assert.Equal("Sales = ( Revenue * 2 ) + Costs", Flat(formula.GetFriendlyFormulaText(account)));
        var tuple = new FormulaSpecialItemMemberVO(block);
        // A tuple item holds one member per Add call. Each entry added with the data-member flag
        // set renders with a .DATAMEMBER suffix, and the entries are joined inside one pair of
        // parentheses.
        tuple.Add(account, null, formula.LeftMember.GetMember(0), true);
        tuple.Add(cube.getScenarioDimension(), null, cube.getScenarioDimension().MembersAll[0], true);
        Assert.Equal("([Main].[&4].DATAMEMBER,[Scenario].[Scenario].[&1].DATAMEMBER)", Flat(tuple.GetTextHighLevel(cube)));
        var round = new FormulaSpecialItemRoundVO(block) { Type = FormulaSpecialItemRoundType.Round, Precision = 2 };
        round.Block = new FormulaSpecialBlockVO(round);
        round.Block.Add(Member(round.Block, account, null, formula.LeftMember.GetMember(0)));
        Assert.Equal("Round(( [Main].[&4] ),2)", Flat(round.GetTextHighLevel(cube)));
        // Each case builds a reference to row 2, column 27. Numeric form prints the pair as is,
        // and the percent flag wraps it in "/ 100". A1 form reads the indexes from zero: column 27
        // past A..Z (0 to 25) and AA (26) is AB, and row 2 becomes row 3. R1C1 form keeps the raw
        // numbers.
        Assert.Equal(new[] { "[2,27]", "( [2,27] / 100 )", "AB3", "R[2]C[27]" },
            new[] { (FormulaSpecialItemReferenceType.Numeric, false), (FormulaSpecialItemReferenceType.Numeric, true), (FormulaSpecialItemReferenceType.ExcelA1, false), (FormulaSpecialItemReferenceType.ExcelR1C1, false) }
                .Select(reference => Flat(new FormulaSpecialItemReferenceVO(block, 2, 27, reference.Item1, reference.Item2).GetTextHighLevel(cube))));
    }

    private static FormulaSpecialFunctionParameterVO Parameter(string key, FormulaSpecialFunctionParameterType type, bool output = false, bool optional = false)
    {
        // Key and Name receive the same string, so syntax text built from names shows the keys.
        var parameter = new FormulaSpecialFunctionParameterVO { Key = key, Name = key, IsOutput = output, Optional = optional };
        parameter.AddType(type);
        return parameter;
    }

    [Fact]
    public void V8_FunctionsAsTextAndSyntax()
    {
        var (cube, account, members, formula) = SalesFormula();
        // Expression is the template that query text is built from. {Parameter,x} is replaced by
        // the argument bound to parameter x, and {Time} renders as Time. Text is the function name
        // used in planner text.
        var function = new FormulaSpecialFunctionVO { Key = "GROW", Text = "GROW", Expression = "{Parameter,a} * {Parameter,n} + {Time}" };
        function.AddParameter(Parameter("r", FormulaSpecialFunctionParameterType.Member, output: true));
        function.AddParameter(Parameter("a", FormulaSpecialFunctionParameterType.Member));
        function.AddParameter(Parameter("n", FormulaSpecialFunctionParameterType.IntegerPositive, optional: true));
        // Adds two arguments to a GROW call. Revenue binds to a and the number binds to n; the
        // output parameter r receives no argument here.
        FormulaSpecialItemFunctionVO Call(decimal number)
        {
            var item = new FormulaSpecialItemFunctionVO(formula.Block, function);
            item.Add(Member(item, account, null, members["Revenue"]));
            item.Add(new FormulaSpecialItemNumberVO(item, number));
            return item;
        }

        // With 3 the template becomes Revenue * 3 + Time, wrapped in parentheses. With 2.5 the
        // test expects the slot for the positive-integer parameter n to render empty.
        Assert.Equal("( [Account].[Main].[&2] * 3 + Time )", Flat(Call(3).GetFormulaText(cube)));
        Assert.Equal("( [Account].[Main].[&2] * + Time )", Flat(Call(2.5m).GetFormulaText(cube)));
        // When the output flag is true, the first value is placed as the left side "x =" and the
        // rest become the arguments. When the flag is false, all values are arguments.
        Assert.Equal("x = GROW(y, 3)", function.GetText(new List<string> { "x", "y", "3" }, true));
        Assert.Equal("GROW(x, y)", function.GetText(new List<string> { "x", "y" }, false));
        // GetSyntax lists parameter keys in brackets. The output parameter r appears only when the
        // first flag is true.
        Assert.Equal(("GROW([a], [n])", "GROW([r], [a], [n])"), (function.GetSyntax(false, false), function.GetSyntax(true, false)));
        var positive = new FormulaSpecialFunctionVO { Text = "{p0} > {p1}", Title = "Greater" };
        // A Text containing {p0}, {p1} placeholders is filled positionally when the third flag is
        // set. With its second flag true, GetSyntax returns the Title instead of a call signature.
        Assert.Equal(("Sales > 0", "Greater"), (positive.GetText(new List<string> { "Sales", "0" }, false, true), positive.GetSyntax(false, true)));
    }

    [Fact]
    public void V10_HowAFormulaRuns()
    {
        var (cube, account, members, formula) = SalesFormula();
        // Sales gets last-child aggregation and Rent gets sum aggregation. These properties are
        // the only difference between the two single-member scopes checked below.
        var aggregation = Attribute(AttributeVO.getDefaultAggregationFunction());
        members["Sales"].getProperties().Add(new PropertyVO(aggregation, CubeVO.GetAggregationFunctionLastChild(null)));
        members["Rent"].getProperties().Add(new PropertyVO(aggregation, cube.AggregationFunctionSum));
        ScopeVO Scope(params MemberVO[] scopeMembers)
        {
            // Every scope adds the time dimension plus the account dimension, restricted to
            // exactly the listed members.
            var scope = new ScopeVO();
            scope.Add(cube.getTimeDimension());
            scope.Add(account).Add(scopeMembers.ToList(), Torvadex.Torvadex.VO.Forms.MemberRelationship.Member);
            return scope;
        }

        // The expected results: zero persistence is required for a scope holding one account
        // member, whichever aggregation it has. It is not required for a scope with two members or
        // with none.
        Assert.True(formula.MustPersistZero(Scope(members["Sales"])));
        Assert.True(formula.MustPersistZero(Scope(members["Rent"])));
        Assert.False(SalesFormula().Formula.MustPersistZero(Scope(members["Sales"], members["Rent"])));
        Assert.False(SalesFormula().Formula.MustPersistZero(Scope()));
        Assert.True(formula.GetAllowFilterScenarioType(cube.getScenarioDimension(), cube.getTimeDimension()));
        var timeFormula = SalesFormula().Formula;
        // Adding a time member to the formula body is expected to make scenario-type filtering
        // disallowed. The unchanged formula allows it.
        timeFormula.Block.Add(Member(timeFormula.Block, cube.getTimeDimension(), null, members["2026"]));
        Assert.False(timeFormula.GetAllowFilterScenarioType(cube.getScenarioDimension(), cube.getTimeDimension()));
        var inner = formula.Block[0].As<FormulaSpecialBlockVO>();
        // The root block counts as grouping and the parenthesized inner block does not.
        Assert.Equal((true, false), (formula.Block.IsGrouping, inner.IsGrouping));
        Assert.False(formula.Block.HasIteration);
        inner.Add(new FormulaSpecialItemOperatorVO(inner, FormulaSpecialItemOperatorType.Plus));
        var previous = new FormulaSpecialItemMemberVO(inner);
        // A PrevMember reference on the time dimension inside a nested block is what makes the
        // root report HasIteration. Before it was added, the same tree reported false.
        previous.Add(cube.getTimeDimension(), "PrevMember");
        inner.Add(previous);
        Assert.True(formula.Block.HasIteration);
        Assert.False(inner.UseFullOuterJoinBlock);
        var lagged = new FormulaSpecialBlockVO(formula.Block);
        lagged.Add(Lag(lagged, block => Member(block, account, null, members["Revenue"])));
        Assert.True(lagged.HasLag);
    }

    [Fact]
    public void V11_RewritesOfAFormula()
    {
        var (cube, account, members, formula) = SalesFormula();
        var block = formula.Block;
        // Builds a flat block of numbers, each followed by its operator. Unknow marks the last
        // number, after which no operator is added. ValueBlock evaluates the block.
        decimal ValueOf(params (decimal Number, FormulaSpecialItemOperatorType Type)[] items)
        {
            var values = new FormulaSpecialBlockVO(block);
            foreach (var (number, type) in items)
            {
                values.Add(new FormulaSpecialItemNumberVO(values, number));
                if (type != FormulaSpecialItemOperatorType.Unknow)
                    values.Add(new FormulaSpecialItemOperatorVO(values, type));
            }
            return values.ValueBlock;
        }
        // Multiplication binds before addition and subtraction: 2 + 3*4 - 1 = 2 + 12 - 1 = 13.
        Assert.Equal(13m, ValueOf((2m, FormulaSpecialItemOperatorType.Plus), (3m, FormulaSpecialItemOperatorType.Mult), (4m, FormulaSpecialItemOperatorType.Minus), (1m, FormulaSpecialItemOperatorType.Unknow)));
        // Division and multiplication are applied left to right: 8 / 2 * 2 = 4 * 2 = 8, not 8 / 4
        // = 2.
        Assert.Equal(8m, ValueOf((8m, FormulaSpecialItemOperatorType.Division), (2m, FormulaSpecialItemOperatorType.Mult), (2m, FormulaSpecialItemOperatorType.Unknow)));
        // Both kinds of precedence together: 10 - 4/2 + 3*5 = 10 - 2 + 15 = 23.
        Assert.Equal(23m, ValueOf((10m, FormulaSpecialItemOperatorType.Minus), (4m, FormulaSpecialItemOperatorType.Division), (2m, FormulaSpecialItemOperatorType.Plus), (3m, FormulaSpecialItemOperatorType.Mult), (5m, FormulaSpecialItemOperatorType.Unknow)));

        // This inline conditional has a constant condition of 1, and both of its branches hold
        // Rent. It is appended after a Division, so the block becomes: inner, Plus, Costs,
        // Division, iif.
        var iif = new FormulaSpecialItemConditionalInlineVO(block);
        iif.ConditionalStatement = new FormulaSpecialBlockVO(iif);
        iif.ConditionalStatement.Add(new FormulaSpecialItemNumberVO(iif.ConditionalStatement, 1));
        iif.TrueStatement = new FormulaSpecialBlockVO(iif);
        iif.TrueStatement.Add(Member(iif.TrueStatement, account, null, members["Rent"]));
        iif.FalseStatement = new FormulaSpecialBlockVO(iif);
        iif.FalseStatement.Add(Member(iif.FalseStatement, account, null, members["Rent"]));
        block.Add(new FormulaSpecialItemOperatorVO(block, FormulaSpecialItemOperatorType.Division));
        block.Add(iif);
        formula.AllowPersistZero = true;
        // The clone is taken before MinifyContent and ProtectDivisionByZeroExcel change the block.
        // That is why it still has five items further down, while the original has been rewritten.
        var clone = formula.Clone();
        Assert.True(clone.AllowPersistZero);

        block.MinifyContent();
        // After minifying, the inline conditional is expected to render as just the Rent member in
        // parentheses.
        Assert.Equal("( [Account].[Main].[&2] * 2 ) + [Account].[Main].[&3] / ( [Account].[Main].[&6] )", Flat(block.GetFormulaText(cube)));
        // The Excel division guard rewrites the five-item block into three items, the third being
        // an alive-function item that wraps the division.
        block.ProtectDivisionByZeroExcel();
        Assert.Equal(3, block.Count);
        Assert.IsType<FormulaSpecialItemAliveFunctionVO>(block[2]);
        var byZero = new FormulaSpecialBlockVO(block);
        byZero.Add(Member(byZero, account, null, members["Rent"]));
        byZero.Add(new FormulaSpecialItemOperatorVO(byZero, FormulaSpecialItemOperatorType.Division));
        byZero.Add(new FormulaSpecialItemNumberVO(byZero, 0));
        // A division whose divisor is the literal 0 is expected to collapse the whole block into a
        // single number item 0.
        byZero.ProtectDivisionByZeroExcel();
        Assert.Equal(0m, Assert.IsType<FormulaSpecialItemNumberVO>(Assert.Single(byZero)).Number);

        Assert.Equal(5, clone.Block.Count);
        // The clone is deep: its items are new objects, and their Parent points at the clone's
        // block rather than at the original.
        Assert.NotSame(formula.Block[0], clone.Block[0]);
        Assert.Same(clone.Block, clone.Block[0].Parent);
        var selfRecursive = SalesFormula().Formula.Block;
        // Removing the first item twice leaves a block that holds only the Costs member.
        selfRecursive.RemoveAt(0);
        selfRecursive.RemoveAt(0);
        Assert.True(selfRecursive.CanTransformSelfRecursive);
        // The transform is expected to replace that block's content with a single lag item.
        selfRecursive.TransformSelfRecursive();
        Assert.IsType<FormulaSpecialItemLagVO>(Assert.Single(selfRecursive));
        var nested = SalesFormula().Formula.Block;
        nested.RemoveAt(0);
        nested.RemoveAt(0);
        // Wraps a lag inside another lag. With nested lags the block is expected to refuse the
        // self-recursive transform.
        nested.Replace(nested[0], Lag(nested, outer => Lag(outer, block => Member(block, account, null, members["Rent"]))));
        Assert.False(nested.CanTransformSelfRecursive);

        var selector = new FormulaSpecialItemSelectorVO(block) { Type = FormulaSpecialItemSelectorType.Last };
        selector.Item = new FormulaSpecialBlockVO(selector);
        selector.Item.Add(new FormulaSpecialItemNumberVO(selector.Item, 1));
        selector.Dimension = new FormulaSpecialItemMemberVO(selector);
        selector.Dimension.Add(cube.getTimeDimension());
        // The selector is cloned under block before rendering. The expected text shows the type,
        // the item block, two zeros and the dimension as arguments.
        Assert.Equal("Selector(2,( 1 ),0,0,[Time])", Flat(selector.Clone(block).GetFormulaText(cube)));
    }

    [Fact]
    public void V12_CyclesAndExecutionBookkeeping()
    {
        // Four formulas with codes 1 to 4.
        var formulas = Enumerable.Range(1, 4).Select(code => new FormulaSpecialVO { FormulaOriginal = new FormulaVO { Code = code } }).ToList();
        var manager = new FormulaSpecialManagerVO();
        // The first cycle is a recursion over codes 2 and 4, and the second is a circular
        // reference over code 3.
        manager.Cycles.Add(new FormulaSpecialCycleVO { Recursion = true, FormulasCode = new List<int> { 2, 4 } });
        manager.Cycles.Add(new FormulaSpecialCycleVO { CircularReference = true, FormulasCode = new List<int> { 3 } });

        // GetCycles is expected to return these two lists for the four formulas with the two
        // registered cycles.
        Assert.Equal(new[] { new List<int> { 1, 0, 1, 3 }, new List<int> { 0, 1, 2 } }, manager.GetCycles(formulas));

        // The directly-executed list holds formula 1 twice. IsDirectly(1) is still simply true.
        var execution = new FormulaSpecialExecutionManagerVO(new Dictionary<int, CubeVO>(), new List<FormulaSpecialVO> { formulas[0], formulas[0] });
        execution.AddExecution(formulas[1]);
        execution.AddExecuted(formulas[1]);
        execution.AddUpdated(formulas[2]);
        // Direct, executed and updated are tracked separately. Code 2 is executed but not direct,
        // because AddExecution does not mark a formula as direct.
        Assert.Equal((true, false, true, false, true), (execution.IsDirectly(1), execution.IsDirectly(2), execution.IsExecuted(2), execution.IsExecuted(3), execution.IsUpdated(formulas[2])));
        execution.AddCommonTableExpression(5, "a", "SELECT 1", null, null, null);
        execution.AddCommonTableExpression(5, "b", "SELECT 2", "#b", "SELECT * INTO #b", "CREATE TABLE #b (v int)");
        execution.AddCommonTableExpression(null, "c", "SELECT 3", null, null, null);
        // Only expressions registered under key 5 are joined, in insertion order, into one WITH
        // clause separated by ", ". The entry under a null key is left out, and an unknown key
        // gives an empty string.
        Assert.Equal("WITH a AS (\nSELECT 1\n), \nb AS (\nSELECT 2\n)\n", execution.GetCommonTableExpressions(5).Replace(Environment.NewLine, "\n"));
        // Only the second entry under key 5 named a temporary table, so exactly one temporary
        // table is returned.
        Assert.Equal("#b", Assert.Single(execution.GetCommonTableExpressionsTemporaryTables(5)).TableTemporaryName);
        Assert.Equal(string.Empty, execution.GetCommonTableExpressions(6));
        execution.Reset();
        // Reset clears executed state and common table expressions. The directly-executed list
        // passed to the constructor survives it.
        Assert.Equal((true, false, string.Empty), (execution.IsDirectly(1), execution.IsExecuted(2), execution.GetCommonTableExpressions(5)));
    }

    [Fact]
    public void V13_CubeFormulaGroupsAndFormulaOrder()
    {
        var (cube, account, members, _) = SalesFormula();
        var plan = new FormulaGroupVO { Name = "Plan" };
        // The duplicate name "Plan" is rejected. Plan, given no code, gets 1. Actual keeps its
        // explicit 7, and Next gets 8, one past the highest code. Lookup by "actual" finds
        // "Actual" regardless of case.
        Assert.True(cube.AddFormulaGroup(plan));
        Assert.True(cube.AddFormulaGroup(new FormulaGroupVO { Code = 7, Name = "Actual" }));
        Assert.False(cube.AddFormulaGroup(new FormulaGroupVO { Name = "Plan" }));
        var next = new FormulaGroupVO { Name = "Next" };
        Assert.True(cube.AddFormulaGroup(next));
        Assert.Equal((1, 8, "Actual"), (plan.Code, next.Code, cube.GetFormulaGroup("actual").Name));
        // EditFormulaGroup matches by code and renames group 1 to Forecast.
        Assert.True(cube.EditFormulaGroup(new FormulaGroupVO { Code = 1, Name = "Forecast" }));
        Assert.Equal("Forecast", cube.GetFormulaGroup(1).Name);

        cube.Formulas.Add(new FormulaVO { Code = 3, Position = 2, GroupCode = 1, FormulaUsingNames = "Sales = 1" });
        cube.Formulas.Add(new FormulaVO { Position = 1, FormulaUsingNames = "Costs = 2" });
        members["Rent"].Formula = new FormulaVO { Position = 1, FormulaUsingNames = "Rent = 3" };
        // Formulas from cube.Formulas and from members are combined. The expected order puts Rent
        // and Costs, both at position 1, before Sales at position 2, with the member formula
        // first.
        Assert.Equal(new[] { "Rent = 3", "Costs = 2", "Sales = 1" }, CubeVO.generateListFormulas(cube).Select(formula => formula.FormulaUsingNames));
        // Only Rent carries a member formula, so the member list has one entry, reporting Rent and
        // its position 1.
        Assert.Equal(("Rent", 1), (Assert.Single(CubeVO.generateListMembersWithFormulas(cube)).MemberName, CubeVO.generateListMembersWithFormulas(cube)[0].MemberFormulaPosition));
        cube.RecalculateFormulaIdentityBasedInFormulas();
        // The formula without a code receives 4, one past the existing code 3, and the next
        // generated identity is then 5.
        Assert.Equal((4, 5), (cube.Formulas[1].Code.Value, cube.GenerateFormulaIdentity()));
        Assert.True(cube.RemoveFormulaGroup(cube.GetFormulaGroup(1)));
        // Removing group 1 clears the GroupCode of the formula that referred to it.
        Assert.Null(cube.Formulas[0].GroupCode);

        var formula = cube.Formulas[0];
        var clone = formula.Clone();
        // IsEqual compares content, so a fresh clone is equal until FormulaUsingNames changes.
        Assert.True(formula.IsEqual(clone));
        clone.FormulaUsingNames = "Sales = 2";
        Assert.False(formula.IsEqual(clone));
    }

    [Fact]
    public void V14_DimensionFunctionMembers()
    {
        var (cube, account, members, formula) = SalesFormula();
        var operand = new FormulaSpecialItemOperandVO(formula.Block);
        var itemDimension = operand.Add(account);
        // Wraps the member-function text around the operand's account dimension item and returns
        // the names of the resolved members, in the order GetMembers yields them.
        List<string> Members(string function) => new FormulaSpecialItemDimensionFunctionVO(itemDimension, function).GetMembers().Select(member => member.getName()).ToList();

        Assert.Equal(new[] { "Sales" }, Members("[Account].[Main].[2].Children"));
        Assert.Equal(new[] { "Sales", "Rent" }, Members("Descendants([Account].[Main].[1], , Leaves)"));
        Assert.Equal(new[] { "Total", "Revenue", "Costs", "Sales", "Rent" }, Members("[Account].[Main].[99].Children"));
    }

    [Fact]
    public void V15_CalculationExpressions()
    {
        var (cube, account, members, formula) = SalesFormula();
        var calculated = new MemberCalculatedVO { Name = "Margin" };
        var expressions = new FormulaSpecialCalculationExpressionCollectionVO();
        // Expressions are keyed by row, column and calculated member. A second Create for the same
        // key returns null, and Find returns the first one.
        var first = expressions.Create(1, 2, calculated, null, false);
        Assert.Null(expressions.Create(1, 2, calculated, null, false));
        Assert.Same(first, expressions.Find(1, 2, calculated));

        Assert.True(expressions.AddItemClone(1, 2, calculated, new FormulaSpecialItemReferenceVO(null, 0, 0, FormulaSpecialItemReferenceType.Numeric, false)));
        Assert.True(expressions.AddItemClone(1, 2, calculated, new FormulaSpecialItemOperatorVO(null, FormulaSpecialItemOperatorType.Plus)));
        // Down opens a nested block, so the following number is written as "( 2 )". Up returns to
        // the parent. A second Up at top level returns false.
        Assert.True(expressions.Down(1, 2, calculated));
        Assert.True(expressions.AddItemClone(1, 2, calculated, new FormulaSpecialItemNumberVO(null, 2)));
        Assert.True(expressions.Up(1, 2, calculated));
        Assert.False(expressions.Up(1, 2, calculated));
        Assert.True(expressions.AddItemClone(1, 2, calculated, new FormulaSpecialItemOperatorVO(null, FormulaSpecialItemOperatorType.Mult)));
        // Adding to a key that has no expression is expected to return false.
        Assert.False(expressions.AddItemClone(5, 5, calculated, new FormulaSpecialItemNumberVO(null, 1)));
        var second = expressions.Create(3, 0, calculated, null, false);
        second.Block.Add(new FormulaSpecialItemNumberVO(second.Block, 1.5m));

        // Serialize writes each expression as "[row,col] = body", with expressions separated by a
        // "###" marker surrounded by whitespace. The Replace drops the spaces that Flat leaves
        // around the marker.
        Assert.Equal("[1,2] = [0,0] + ( 2 ) *###[3,0] = 1.5", Flat(expressions.Serialize()).Replace(" ### ", "###"));
        Assert.Equal(1, expressions.FindIndex(3, 0));
        // Removing the first expression shifts [3,0] from index 1 to index 0.
        expressions.Remove(first);
        Assert.Equal(0, expressions.FindIndex(3, 0));

        var cells = new FormulaSpecialCalculationExpressionCollectionVO();
        var between = new FormulaSpecialCalculationExpressionVO(2, 2, calculated);
        // The list holds cell (1,1) twice, with (2,2) between them. After (2,2) is removed, the
        // test expects the search with the flag false to give the same index as the default
        // search.
        foreach (var expression in new[] { new FormulaSpecialCalculationExpressionVO(1, 1, calculated), between, new FormulaSpecialCalculationExpressionVO(1, 1, calculated) })
            cells.Add(expression);
        cells.Remove(between);
        Assert.Equal(cells.FindIndex(1, 1, false), cells.FindIndex(1, 1));
    }

    [Fact]
    public void V16_CalculatedMembers()
    {
        var time = Dimension("tim", "Time", DimensionVO.getTypeTime());
        var form = new Torvadex.Torvadex.VO.Forms.FormVO();
        var filter = new Torvadex.Torvadex.VO.Forms.FormFilterVO();
        // The filter rows point at calculated members by list index 0, 1 and 2.
        filter.Members.AddRange(new[] { 0, 1, 2 }.Select(index => new Torvadex.Torvadex.VO.Forms.FormFilterMemberVO { MemberCalculatedIndex = index }));
        form.Rows.Add(filter);
        var calculated = form.MembersCalculated;
        var growth = new MemberCalculatedVO { Name = "Growth", DimensionID = "tim" };
        var ratio = new MemberCalculatedVO { Name = "Ratio", DimensionID = "tim" };
        var saved = new MemberCalculatedVO { Name = "Saved", Code = 40, DimensionID = "acc" };
        calculated.Add(growth);
        calculated.Add(ratio);
        calculated.Add(saved);

        // Members added without a code receive negative codes, here -2 and -3, while Saved keeps
        // its own code 40. The code then appears in the unique ID as [&code].
        Assert.Equal((-2, -3, 40), (growth.Code, ratio.Code, saved.Code));
        Assert.Equal("[Time].[Time].[&-3]", ratio.GenerateUniqueID(time));
        Assert.Equal(-3, MemberCalculatedVO.GetMemberCalculatedCode(time, ratio.GenerateUniqueID(time)));
        // A unique ID on another dimension gives null, even when the code matches.
        Assert.Null(MemberCalculatedVO.GetMemberCalculatedCode(time, "[Account].[Account].[&-3]"));
        // FindAll filters on DimensionID, so Saved, which is on acc, is left out.
        Assert.Equal(new[] { growth, ratio }, calculated.FindAll("tim"));
        Assert.True(calculated.Remove(ratio));
        Assert.False(calculated.Remove(ratio));
        // Removing Ratio (index 1) is expected to leave the filter with indices 0 and 1. A second
        // Remove of the same member returns false.
        Assert.Equal(new int?[] { 0, 1 }, filter.Members.Select(member => member.MemberCalculatedIndex));
        Assert.True(growth.Equal(growth.Clone()));
    }

    [Fact]
    public void V9_WhatAFormulaHolds()
    {
        var (cube, account, members, formula) = SalesFormula();

        // The left member Sales is not counted as a formula member: the expected members are only
        // Revenue and Costs from the right side.
        Assert.Equal(new[] { account }, formula.GetAllDimensions());
        Assert.True(formula.IsDimensionUsed(account));
        Assert.False(formula.IsDimensionUsed(cube.getTimeDimension()));
        Assert.Equal(new[] { members["Revenue"], members["Costs"] }, formula.GetFormulaMembers(account));
        Assert.True(formula.Contains(members["Costs"]));
        Assert.False(formula.Contains(members["Rent"]));
        // The context holds one dimension key with the full path of the left member, Sales under
        // Total and Revenue.
        var context = Assert.Single(formula.CreateContext(cube));
        Assert.Equal(("acc", "[Account].[Main].[Total].[Revenue].[Sales]"), (context.Key, Assert.Single(context.Value)));
        Assert.Equal((true, true, false, false, false), (formula.Block.HasBlock, formula.Block.HasOperatorPlus, formula.Block.HasOperatorMinus, formula.Block.HasConditional, formula.Block.HasOnlyNumbers));
        var wholeAccount = new FormulaSpecialItemMemberVO(formula.Block);
        wholeAccount.Add(account);
        Assert.False(wholeAccount.IsParentLeftMember);
        // Replacing entry 0 of the left member with a time member changes its context to the time
        // dimension and the 2026 path.
        formula.LeftMember.Replace(0, cube.getTimeDimension(), members["2026"]);
        var replaced = Assert.Single(formula.LeftMember.CreateContext());
        Assert.Equal(("tim", "[Time].[Time].[2026]"), (replaced.Key, replaced.Value));
    }
}

internal static class ItemExtensions
{
    /// <summary>
    /// A plain cast. It throws InvalidCastException when the item is not a T, so tests use it only
    /// where the item's type is known from how the tree was built.
    /// </summary>
    public static T As<T>(this FormulaSpecialItemVO item) where T : FormulaSpecialItemVO => (T)item;
}
