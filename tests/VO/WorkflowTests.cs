/*
 * Exercises the workflow and older task value objects. The facts cover building and connecting
 * process diagram items, and round-tripping the text serialisations of parameters, mappings,
 * actions, task parameters, emails and responsible columns. They also cover the execution
 * manager's lookup caches, parameter type helpers, expression operator texts, and the legacy task,
 * process object and task cache types. The statically imported Cubes helpers supply the cube and
 * dimension fixtures for member-typed parameters.
 */
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Workflow;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.VO;

public class WorkflowTests
{
    [Fact]
    public void V38_ProcessItemsConnectAndGetCodes()
    {
        var process = new WorkflowProcessVO();
        var items = process.Items;
        var start = items.CreateItemStart(10, 10);
        var task = items.CreateItemTask(100, 10, 120, 60);
        var conditional = items.CreateItemConditional(300, 10, 40, 40);
        var end = items.CreateItemEnd(500, 10);
        start.Code = 1;
        task.Code = 3;

        // A process keeps one start item, so a second CreateItemStart returns the existing one.
        Assert.Same(start, items.CreateItemStart(20, 20));
        Assert.NotNull(items.CreateItemConnection(start, task));
        // A null result means the connection was refused. Start to end is refused here, and so is
        // task to end after the task already leads to the conditional.
        Assert.Null(items.CreateItemConnection(start, end));
        Assert.NotNull(items.CreateItemConnection(task, conditional));
        // This first link out of the conditional becomes its true branch, as OutgoingTrueItem
        // shows below.
        var yes = items.CreateItemConnection(conditional, end);
        Assert.Null(items.CreateItemConnection(task, end));
        var role = items.CreateItemRole();
        var secondRole = items.CreateItemRole();
        // Role lanes stack vertically: the first is at Y 0, the second at 141.
        Assert.Equal((0, 141), (role.Y, secondRole.Y));
        Assert.Same(end, ((WorkflowProcessItemConditionalVO)conditional).OutgoingTrueItem);
        Assert.True(conditional.AcceptOutgoingConnection());
        // Disconnecting the true-branch link clears OutgoingTrueItem back to null.
        Assert.True(conditional.DisconnectOutgoingConnection(yes));
        Assert.Null(((WorkflowProcessItemConditionalVO)conditional).OutgoingTrueItem);

        var next = items.CreateItemTask(0, 0, 1, 1);
        // With codes 1 and 3 already used, GenerateCode gives this item 4, and GetItem(3) still
        // finds the task.
        next.GenerateCode(process, 2);
        Assert.Equal(4, next.Code);
        Assert.Same(task, items.GetItem(3));
        // GetValue reads by index and keeps the empty first entry, so indices 1 and 2 give x and
        // y.
        task.Values = new List<string> { "", "x", "y" };
        Assert.Equal(("x", "y"), (task.GetValue(1), task.GetValue(2)));
    }

    [Fact]
    public void V39_DelimitedTextRoundTrips()
    {
        var process = new WorkflowProcessVO();
        var amount = process.Parameters.Create();
        amount.Code = 1; amount.Name = "amount"; amount.Type = WorkflowProcessParameterType.Decimal; amount.Nullable = true;
        var owner = process.Parameters.Create();
        // SetTypeBoolean(true) sets the Boolean type and leaves Nullable false. It stores "true"
        // in SubType, as the round trip shows.
        owner.Code = 2; owner.Name = "owner"; owner.SetTypeBoolean(true);
        var parameters = new WorkflowProcessParameterCollectionVO();
        parameters.Deserialize(process.Parameters.Serialize());
        // Name, type, nullability and subtype all come back in creation order.
        Assert.Equal(new[] { ("amount", WorkflowProcessParameterType.Decimal, true, ""), ("owner", WorkflowProcessParameterType.Boolean, false, "true") }, parameters.Select(parameter => (parameter.Name, parameter.Type, parameter.Nullable, parameter.SubType)));

        var subprocess = new WorkflowProcessVO();
        var value = subprocess.Parameters.Create();
        value.Name = "value";
        var mappings = new WorkflowProcessParameterMappingCollectionVO();
        mappings.Create(amount, value);
        // Deserialize takes both processes so that each entry resolves back to parameters of the
        // process and subprocess passed in.
        var mapped = mappings.Deserialize(mappings.Serialize(), process, subprocess);
        Assert.Equal((amount, value), (mapped[0].ParameterProcess, mapped[0].ParameterSubprocess));

        var actions = new WorkflowProcessItemTaskActionCollectionVO();
        var approve = actions.Create();
        approve.Text = "Approve it"; approve.Action = WorkflowActionType.Approve;
        var actionsBack = new WorkflowProcessItemTaskActionCollectionVO();
        actionsBack.Deserialize(actions.Serialize());
        Assert.Equal(("Approve it", WorkflowActionType.Approve), (actionsBack[0].Text, actionsBack[0].Action));

        var taskParameters = new WorkflowProcessItemTaskParameterCollectionVO();
        var taskParameter = taskParameters.Create(amount);
        taskParameter.Code = 5; taskParameter.Destination = "A1";
        var taskParametersBack = new WorkflowProcessItemTaskParameterCollectionVO();
        taskParametersBack.Deserialize(taskParameters.Serialize());
        // After the round trip, ProcessParameter still gives the name amount alongside the code
        // and destination.
        Assert.Equal((5, "A1", "amount"), (taskParametersBack[0].Code, taskParametersBack[0].Destination, taskParametersBack[0].ProcessParameter.Name));

        var emails = new WorkflowProcessEmailCollectionVO();
        var email = emails.Create();
        email.Name = "start"; email.To = "a@x"; email.Subject = "Started"; email.Body = "Line 1\nLine 2";
        var emailsBack = new WorkflowProcessEmailCollectionVO();
        emailsBack.Deserialize(emails.Serialize());
        // The body holds a newline, and it survives the round trip unchanged.
        Assert.Equal(("a@x", "Line 1\nLine 2"), (emailsBack.GetEmail("start").To, emailsBack.GetEmail("start").Body));

        var responsibles = new WorkflowProcessDataTableResponsibleParameterCollectionVO();
        var responsible = responsibles.Create();
        responsible.ProcessCode = 9; responsible.ParameterCode = 2; responsible.DataTableResponsibleColumnName = "owner";
        var responsiblesBack = new WorkflowProcessDataTableResponsibleParameterCollectionVO();
        responsiblesBack.Deserialize(responsibles.Serialize());
        // Entries are found by process code, parameter code and column name together.
        Assert.NotNull(responsiblesBack.GetDataTableResponsibleParameter(9, 2, "owner"));
    }

    [Fact]
    public void V40_ExecutionCachesAndParameterTypes()
    {
        var manager = new WorkflowExecutionManagerVO();
        // The user cache is empty until LoadUsers runs.
        Assert.Null(manager.GetUser("ana"));
        manager.LoadUsers(new List<Torvadex.Torvadex.VO.Security.UserVO> { new("ana", "Ana", "Lima", "P", "a@x", true, 12, "Budget", false, 1) });
        // Lookup ignores case and also matches first and last name joined by a space. An unknown
        // login gives null.
        Assert.Equal(("ana", "ana", null), (manager.GetUser("ANA")?.getLogin(), manager.GetUser("ana lima")?.getLogin(), manager.GetUser("bob")?.getLogin()));
        manager.LoadRoleUsers(3, new List<string> { "ana" });
        Assert.Equal(new[] { "ana" }, manager.GetRoleUsers(3));
        // An unknown role gives an empty list, not null.
        Assert.Empty(manager.GetRoleUsers(4));
        manager.LoadInstanceHistories(8, new List<WorkflowInstanceHistoryVO> { new() { ItemCode = 2, ActionText = "first" }, new() { ItemCode = 2, ActionText = "second" } });
        // With two entries for item 2, GetInstanceHistoryLast returns the one added first. Item 5
        // has no history.
        Assert.Equal((true, false, "first"), (manager.HasInstanceHistory(8, 2), manager.HasInstanceHistory(8, 5), manager.GetInstanceHistoryLast(8, 2).ActionText));

        var values = new WorkflowInstanceParameterCollectionVO();
        // Values are held as one semicolon-joined string per code, so "a;b" reads back as two
        // values.
        values.Create(1, "a;b");
        var copy = values.Clone();
        values.SetValues(1, new List<string> { "x", "y", "z" });
        values.SetValue(2, "ignored");
        // SetValues on code 1 joins to x;y;z. SetValue on code 2, never created, has no effect and
        // GetValue returns empty. The clone, taken earlier, still holds a;b.
        Assert.Equal(("x;y;z", "a;b", string.Empty), (values.GetValue(1), copy.GetValue(1), values.GetValue(2)));
        Assert.Equal(new[] { "a", "b" }, copy.GetValues(1));
        values.SetValues(1, new List<string> { "", "x", "y" });
        // Empty entries are kept, so a leading empty value still reads back as three items.
        Assert.Equal(new[] { "", "x", "y" }, values.GetValues(1));

        var (cube, account, _, _) = Planning();
        var parameter = new WorkflowProcessParameterVO();
        parameter.SetTypeMember(cube, account);
        // SubType stores the cube and dimension as 12|acc, which GetTypeCube and
        // GetTypeCubeDimension split again.
        Assert.Equal(("12|acc", 12, "acc", true), (parameter.SubType, parameter.GetTypeCube(), parameter.GetTypeCubeDimension(), parameter.IsTypeCubeDimension(cube, account)));
        var application1 = Cube();
        application1.getXML().setCodeApplication(1);
        // Once the fixture cube's application code is changed to 1, IsTypeCube no longer matches
        // it.
        Assert.Equal((true, false), (parameter.IsTypeCube(cube), parameter.IsTypeCube(application1)));
        // Adding the extension appends _ext. Stripping works only on a name that carries it;
        // otherwise the result is empty.
        Assert.Equal(("amount_ext", "amount", ""), (WorkflowProcessParameterVO.GetParameterNameExtension("amount"), WorkflowProcessParameterVO.GetParameterNameFromExtension("amount_ext"), WorkflowProcessParameterVO.GetParameterNameFromExtension("amount")));
        // Default strings: Member and Numeric give 0, Date the Unix epoch, Boolean false and Text
        // empty.
        Assert.Equal(new[] { "0", "0", "1970-01-01", "false", "" }, new[] { WorkflowProcessParameterType.Member, WorkflowProcessParameterType.Numeric, WorkflowProcessParameterType.Date, WorkflowProcessParameterType.Boolean, WorkflowProcessParameterType.Text }.Select(type => type.DefaultStringValue()));
    }

    [Fact]
    public void V41_ExpressionOperatorTexts()
    {
        // Comparators map to their symbols in enum order. A value outside the enum gives empty, as
        // does an unknown logical operator.
        Assert.Equal(new[] { "=", "!=", "<", "<=", ">", ">=" }, Enum.GetValues<WorkflowProcessExpressionComparatorType>().Select(type => new WorkflowProcessExpressionComparatorVO { Type = type }.GetText()));
        Assert.Equal(string.Empty, new WorkflowProcessExpressionComparatorVO { Type = (WorkflowProcessExpressionComparatorType)9 }.GetText());
        Assert.Equal(("AND", "OR", ""), (new WorkflowProcessExpressionLogicalOperatorVO { Type = WorkflowProcessExpressionLogicalOperatorType.AND }.GetText(), new WorkflowProcessExpressionLogicalOperatorVO { Type = WorkflowProcessExpressionLogicalOperatorType.OR }.GetText(), new WorkflowProcessExpressionLogicalOperatorVO { Type = (WorkflowProcessExpressionLogicalOperatorType)5 }.GetText()));
    }

    [Fact]
    public void V42_OlderTasks()
    {
        var task = new TaskVO { State = 'P', Parent = 0, ApplicationCode = 12, Scenario = 2, Entity = 7, Code = 40 };
        // State P counts as planning and valid, and Parent 0 makes the task a root.
        Assert.Equal((true, false, true, true), (task.IsPlanningState, task.IsReviewingState, task.IsValidState, task.IsRoot));
        task.State = 'A';
        Assert.False(task.IsValidState);
        task.CodSQLServerJob = "load|clean";
        // Job names come from the pipe list in CodSQLServerJob. In SetSQLServerJobs, semicolons
        // separate the jobs and pipes separate ids, so load gets 1 and 2 and clean gets none.
        task.SetSQLServerJobs("1|2;");
        Assert.Equal(new[] { 1, 2 }, task.SQLServerJobs["load"]);
        Assert.Empty(task.SQLServerJobs["clean"]);

        var formulas = new ProcessObjectVO { TaskType = ProcessTaskType.Formula };
        formulas.SetTaskObjects("3|5");
        Assert.Equal(("3|5", TaskVO.getTypeFormula()), (formulas.GetTaskObjects(), formulas.ConvertProcessTypeToWorkflowType()));
        var loads = new ProcessObjectVO { TaskType = ProcessTaskType.DataLoad };
        // A doubled $$ separator reads back as a single $.
        loads.SetTaskObjects("a|1$$b|2");
        Assert.Equal("a|1$b|2", loads.GetTaskObjects());
        // The data link workflow type maps to DataLink even on an object set to DataLoad.
        Assert.Equal(ProcessTaskType.DataLink, loads.ConvertWorkflowTypeToProcessType(TaskVO.GetTypeDataLink()));
        var jobs = new ProcessObjectVO { TaskType = ProcessTaskType.Automatic };
        // Here the separators are reversed: pipes separate jobs and semicolons separate ids, so j1
        // gets 4 and 5.
        jobs.SetDataBaseJobs("j1|j2", "4;5|");
        Assert.Equal("j1|j2", jobs.GetTaskObjects());
        Assert.Equal(new[] { 4, 5 }, jobs.DataBaseJobs["j1"]);

        var cache = new TaskCacheVO();
        cache.LoadTasks(12, new List<TaskVO> { task, new() { ApplicationCode = 12, Scenario = 2, Entity = 8, Code = 41 } });
        Assert.True(cache.HasTasksLoaded(12, 2));
        Assert.Same(task, Assert.Single(cache.GetTasks(12, 2, 7)));
        Assert.Equal(41, cache.GetTask(12, 41).Code);
        // Loading tasks of application 12 under code 13 leaves application 13 reported as not
        // loaded for scenario 2.
        cache.LoadTasks(13, new List<TaskVO> { new() { ApplicationCode = 12, Scenario = 2 } });
        Assert.False(cache.HasTasksLoaded(13, 2));

        var rule = new TaskRuleVO { Scenario = 2 };
        var target = new TaskRuleVO { Scenario = 1 };
        // copyFrom overwrites the target's scenario with 2, and Clone keeps it.
        target.copyFrom(rule);
        Assert.Equal(new int?[] { 2, 2 }, new[] { rule.Clone().Scenario, target.Scenario });
    }
}
