/*
 * Builds a small data warehouse model in one test: two tables placed in one context, columns, and
 * objects in classes. It checks the codes assigned and the lookups by code, name and table.
 */
using Torvadex.Torvadex.VO.DataWarehouse;
using Xunit;

namespace MelveRo.Tests.VO;

public class ModelTests
{
    [Fact]
    public void V46_ModelBuildsTablesContextsAndObjects()
    {
        var model = new ModelVO();
        var sales = model.ModelTables.Create("Sales");
        sales.Source = "DT_42";
        var customers = model.ModelTables.Create("Customers");
        var amount = sales.Columns.Create("Amount", ModelTableColumnType.Integer);
        var user = sales.Columns.Create("ChangedBy", ModelTableColumnType.User);
        var context = model.ModelContexts.Create("Default");
        var salesInContext = context.ModelContextTables.Create(sales, 10, 20);
        var customersInContext = context.ModelContextTables.Create(customers, 200, 20);
        var measures = model.Classes.Create("Measures");
        model.Classes.Create("Dimensions");
        var total = measures.Objects.Create(salesInContext, amount);
        var count = measures.Objects.Create();

        // Codes run negative within each collection: Sales is -1 and Customers -2. ChangedBy is
        // the second column of Sales, so it is -2.
        Assert.Equal((-1, -2, -2), (sales.Code, customers.Code, user.Code));
        Assert.Equal((false, true), (user.IsVisible, user.IsNullable));
        // A source of DT_42 counts as a data table with id 42.
        Assert.Equal(("42", true), (sales.GetSourceDataTable(), sales.IsSourceDataTable()));
        Assert.Equal((-2, "Customers"), (customersInContext.Code, customersInContext.Name));
        Assert.Same(customersInContext, model.GetModelContextTable(-2));
        Assert.Same(salesInContext, model.GetModelContextTable("Sales"));
        Assert.Same(context, model.ModelContexts.GetModelContext(customersInContext));
        Assert.Same(customersInContext, context.ModelContextTables.GetModelContextTable(customers));
        // An object built from a column takes that column's name. The empty one is the second
        // object, so its code is -2.
        Assert.Equal(("Amount", -2), (total.Name, count.Code));
        Assert.Same(amount, ((ModelObjectItemColumnVO)total.Block.Items[0]).ModelTableColumn);
        Assert.Same(count, model.GetModelObject(-2));
        Assert.Same(measures, model.Classes.GetModelClassByObject(-1));
        // No object got code -3, so the lookup yields null.
        Assert.Null(model.GetModelObject(-3));
    }
}
