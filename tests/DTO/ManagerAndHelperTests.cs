/*
 * Covers small helpers: notifications built from exceptions and messages, notification type flags,
 * and claims with their attributes. It also covers dashboard tab lookup, data-form source flags,
 * dimension field detection, form-security feature queries, and cloning of time-dimension member
 * requests.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.CubeDTO;
using MelveRo.Model.DTO.DashboardDTO;
using MelveRo.Model.DTO.DataTableDTO;
using MelveRo.Model.DTO.Extensions;
using MelveRo.Model.DTO.ManagerDTO.Notification;
using MelveRo.Model.DTO.ManagerDTO.Provider;
using MelveRo.Model.DTO.SecurityDTO.Feature;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Administration;
using FeatureType = Torvadex.Torvadex.VO.Security.FeatureType;
using Xunit;

namespace MelveRo.Tests.DTO;

public class ManagerAndHelperTests
{
    [Fact]
    public void D31_NotificationsFromErrors()
    {
        Exception error;
        // The exception is thrown and caught so it carries a stack trace like a real failure.
        try { throw new InvalidOperationException("disk full"); } catch (Exception e) { error = e; }

        // Create joins the context and the message with a dot and uses the user code as both
        // identity and sole recipient. The state is marked Error.
        var notification = NotificationCreateDTQ.Create(error, "Load", 7);
        Assert.Equal(("system", "Load.disk full", NotificationStateType.Error, 7L), (notification.Type, notification.ObjectMessage, notification.StateType, notification.Identity.UserCode));
        Assert.Equal(new HashSet<long> { 7 }, notification.UsersToNotify);
        Assert.NotNull(notification.ObjectDetails);
        // A zero user code leaves no recipients and no identity.
        var anonymous = NotificationCreateDTQ.Create(error, userCode: 0);
        Assert.Equal((0, (IdentityDTO)null), (anonymous.UsersToNotify.Count, anonymous.Identity));

        // CreateError copies text and details into a notification of type error.
        var fromMessage = NotificationCreateDTQ.CreateError(new MessageDTO { Text = "bad", Details = "line 3" });
        Assert.Equal(("error", "bad", "line 3"), (fromMessage.Type, fromMessage.ObjectMessage, fromMessage.ObjectDetails));

        // CubePublish reports progress and a process instance but cannot be cancelled, unlike
        // ScenarioMove.
        Assert.Equal((false, true, true), (NotificationType.CubePublish.CanCancel(), NotificationType.CubePublish.HasProgress(), NotificationType.CubePublish.IsProcessInstance()));
        Assert.True(NotificationType.ScenarioMove.CanCancel());
    }

    [Fact]
    public void D32_ClaimsAndTheirAttributes()
    {
        var claims = new ClaimCollectionVO();
        var role = claims.Create("role");
        role.Attributes.Create("app", "12");
        role.Attributes.Create("app", "13");

        Assert.Same(role, claims[0]);
        // The claim indexer returns null past the end, while Attributes.Get by position throws
        // instead.
        Assert.Null(claims[1]);
        // Get by name returns the first of the two app entries, 12, and does not match a name in
        // another case.
        Assert.Equal(("12", "13", 2), (role.Attributes.Get("app").Value, role.Attributes.Get(1).Value, role.Attributes.Count));
        Assert.Null(role.Attributes.Get("App"));
        Assert.Throws<ArgumentOutOfRangeException>(() => role.Attributes.Get(2));
    }

    [Fact]
    public void D34_SmallHelpers()
    {
        var dashboard = new DashboardDTO { Tabs = { new DashboardTabDTO(), new DashboardTabDTO() }, TabIndex = 1 };
        // GetTab returns the tab at TabIndex, and null when the index is past the end.
        Assert.Same(dashboard.Tabs[1], dashboard.GetTab());
        dashboard.TabIndex = 2;
        Assert.Null(dashboard.GetTab());

        // Setting DataTableCode makes the source a data table. ApplicationCode with a blank
        // DimensionCode makes it a divisor, not a dimension.
        Assert.Equal((true, false), (new PossibleDataTableForDataFormDTO { DataTableCode = 4 }.IsDataTable, new PossibleDataTableForDataFormDTO { DataTableCode = 4 }.IsDivisor));
        Assert.Equal((false, true), (new PossibleDataTableForDataFormDTO { ApplicationCode = 2, DimensionCode = "  " }.IsDimension, new PossibleDataTableForDataFormDTO { ApplicationCode = 2, DimensionCode = "  " }.IsDivisor));
        Assert.True(new PossibleDataTableForDataFormDTO { ApplicationCode = 2, DimensionCode = "ent" }.IsDimension);

        // FromDimensionId compares the field with the dimension id: sk_ plus the id gives Id, the
        // id itself gives Name, and anything else gives Attribute.
        Assert.Equal((WebDataSelectorDimensionFieldType.Id, WebDataSelectorDimensionFieldType.Name, WebDataSelectorDimensionFieldType.Attribute), (WebDataSelectorDimensionFieldTypeExtensions.FromDimensionId("ent", "sk_ent"), WebDataSelectorDimensionFieldTypeExtensions.FromDimensionId("ent", "ent"), WebDataSelectorDimensionFieldTypeExtensions.FromDimensionId("ent", "color")));

        var query = new QueryDTO { Identity = new IdentityDTO { UserCode = 7 } };
        var one = FeatureDTQ.CanBypassFormSecurity(query, 12);
        var any = FeatureDTQ.CanBypassFormSecurityAnyApplication(query);
        // CanBypassFormSecurity asks for the export-form design feature in one application. The
        // any-application form leaves ApplicationCode null and sets the flag, and both reuse the
        // query's Identity.
        Assert.Equal((FeatureType.DesignDataSecurityExportForm, 12L, false, query.Identity), (one.FeatureCode, one.ApplicationCode, one.AllowFeatureFromAnyApplication, one.Identity));
        Assert.Equal(((long?)null, true), (any.ApplicationCode, any.AllowFeatureFromAnyApplication));

        // To creates the insert request carrying the query's Identity.
        var insert = query.To<TimeDimensionMembersInsertDTQ>();
        insert.Members = new List<MemberVO>();
        insert.Start = 3;
        // Clone shares the Members list, so adding to the copy raises the original's count to 1.
        // Start and Identity are copied.
        var insertCopy = insert.Clone();
        insertCopy.Members.Add(new MemberVO("Jan"));
        Assert.Equal((1, 3, query.Identity), (insert.Members.Count, insertCopy.Start, insertCopy.Identity));
        var update = new TimeDimensionMembersUpdateDTQ { Values = new Stack<MemberVO>() };
        // The update request's Values stack is likewise shared by its clone.
        Assert.Same(update.Values, update.Clone().Values);
    }
}
