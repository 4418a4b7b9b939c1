/*
 * Exercises the security value objects: licence seat checks, feature and permission lookups in a
 * user security manager and on a single user, role contexts written to XML and read back, and
 * static helpers for profile codes, login parsing, authentication contexts and import columns.
 * Each fact builds its own objects. Within a fact, the manager's Load calls come before the access
 * checks that read what they stored.
 */
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using Xunit;

namespace MelveRo.Tests.VO;

public class SecurityTests
{
    [Fact]
    public void V34_LicenceSeatsAreChecked()
    {
        // Limits per profile are 2 Planner, 0 Analyst, 1 Manager and 1 Admin. The asserts below
        // treat each dictionary passed in as the seats already in use per profile.
        var license = new LicenseVO { UserLimitsPlanner = 2, UserLimitsAnalyst = 0, UserLimitsManager = 1, UserLimitsAdmin = 1 };

        Assert.True(license.HasAvaliableUserLicense(new Dictionary<UserProfileType, int> { [UserProfileType.Planner] = 1 }, out var profile));
        Assert.Equal(UserProfileType.Planner, profile);
        // With both planner seats taken the check still succeeds, but the out profile is Manager.
        // So it reports a profile that still has a free seat, and Analyst, with a limit of 0, is
        // not chosen.
        Assert.True(license.HasAvaliableUserLicense(new Dictionary<UserProfileType, int> { [UserProfileType.Planner] = 2 }, out profile));
        Assert.Equal(UserProfileType.Manager, profile);
        // Once every profile with a non-zero limit is full, the result is false and the out
        // profile is None.
        Assert.False(license.HasAvaliableUserLicense(new Dictionary<UserProfileType, int> { [UserProfileType.Planner] = 2, [UserProfileType.Manager] = 1, [UserProfileType.Admin] = 1 }, out profile));
        Assert.Equal(UserProfileType.None, profile);

        // Counts are compared with the limits. 2 planners equal the limit of 2 and pass with an
        // empty message, while 3 fail with a message giving the count, the profile and the limit.
        Assert.True(license.IsUserLimitsCorrect(new Dictionary<UserProfileType, int> { [UserProfileType.Planner] = 2 }, out var message));
        Assert.Equal(string.Empty, message);
        Assert.False(license.IsUserLimitsCorrect(new Dictionary<UserProfileType, int> { [UserProfileType.Planner] = 3 }, out message));
        Assert.Equal("The licence does not allow 3 users with the profile Planner: the limit is 2.", message);
        // A None key fails even with a count of 0, and the message rejects the profile itself
        // rather than a count.
        Assert.False(license.IsUserLimitsCorrect(new Dictionary<UserProfileType, int> { [UserProfileType.None] = 0 }, out message));
        Assert.Equal("The licence does not allow the profile None.", message);
        // Consolidation seats are checked on their own. A limit of 0 gives no free seat even when
        // nobody is counted.
        Assert.False(new LicenseVO { UserLimitsPlannerConsolidation = 0 }.HasAvaliableConsolidationUserLicense(new Dictionary<UserProfileConsolidationType, int>(), out _));
    }

    [Fact]
    public void V35_FeaturesAndPermissions()
    {
        var manager = new UserSecurityManagerVO();
        // Feature 30 is tied to the Manager profile and grants the ByPassFormSecurity object of
        // the Form class. Class and object are given as their enum names.
        var feature = new FeatureVO(30, UserProfileType.Manager) { Objects = new List<FeatureObjectVO> { new(SecurityClassType.Form.ToString(), SecurityObjectType.ByPassFormSecurity.ToString(), true, true) } };
        Assert.True(manager.LoadFeatures(new List<FeatureVO> { feature }));
        // LoadFeatures returns false for an empty list.
        Assert.False(manager.LoadFeatures(new List<FeatureVO>()));
        var form = new XMLVO();
        form.setCode(5);
        // The lists are parallel, one inner entry per group. Group 7 of application 12 gets
        // feature 30 and READ_ONLY on XML code 5.
        manager.LoadApplication(12, new List<int> { 7 }, new List<List<int>> { new() { 30 } }, new List<List<int>> { new() { 5 } }, new List<List<permissionTypes>> { new() { permissionTypes.READ_ONLY } });
        // Both logins join group 7, and this one also gets READ_WRITE on XML code 6 directly.
        // Their third arguments differ: 2 is the value UserProfileTypeToInt gives for Analyst
        // further down, while feature 30 is tied to Manager.
        manager.LoadApplicationUser(12, "ana", 3, new List<int> { 7 }, new List<int>(), new List<int> { 6 }, new List<permissionTypes> { permissionTypes.READ_WRITE });
        manager.LoadApplicationUser(12, "bob", 2, new List<int> { 7 }, new List<int>(), new List<int>(), new List<permissionTypes>());

        Assert.True(manager.CanAccessClassObject(12, "ana", SecurityClassType.Form, SecurityObjectType.ByPassFormSecurity));
        Assert.False(manager.CanAccessClassObject(12, "bob", SecurityClassType.Form, SecurityObjectType.ByPassFormSecurity));
        // A login that was never loaded is denied.
        Assert.False(manager.CanAccessClassObject(12, "eve", SecurityClassType.Form, SecurityObjectType.ByPassFormSecurity));
        // The direct READ_WRITE on code 6 passes. The group's READ_ONLY on code 5 satisfies a
        // READ_ONLY request but not a READ_WRITE one.
        Assert.Equal((true, true, false), (manager.CanAccessXML(12, "ana", 6, permissionTypes.READ_WRITE), manager.CanAccessXML(12, "bob", 5, permissionTypes.READ_ONLY), manager.CanAccessXML(12, "bob", 5, permissionTypes.READ_WRITE)));

        var user = new UserVO("ana", "Ana", "Lima", UserVO.ManagerProfile, "ana@example.com", true, 12, "Budget", false, 1);
        user.setPermissions(new List<PermissionVO> { new(form, objectTypes.FORM, permissionTypes.READ_WRITE) });
        user.setGroups(new List<GroupVO> { new(7, "Planners") { ApplicationCode = 12, Features = new List<FeatureVO> { new(31, UserProfileType.Analyst), new(32, UserProfileType.Admin) } } });
        user.Features = new List<FeatureVO> { new(30) };
        // The user's own feature 30 is granted. Of the group's features, 31 (Analyst) is granted
        // to this Manager user but 32 (Admin) is not, and 33 appears nowhere.
        Assert.Equal((true, true, false, false), (user.CanAccessFeature((FeatureType)30), user.CanAccessFeature((FeatureType)31), user.CanAccessFeature((FeatureType)32), user.CanAccessFeature((FeatureType)33)));
        // A user without features is denied, and a user's own features grant only their own codes.
        Assert.Equal((false, false), (new UserVO().CanAccessFeature((FeatureType)30), new UserVO { Features = new List<FeatureVO> { new(30) } }.CanAccessFeature((FeatureType)31)));
        Assert.True(user.HasPermission(objectTypes.FORM, permissionTypes.READ_WRITE, 5));
        // The object type must match as well as the code, so a FORM permission on code 5 does not
        // satisfy DATA_FORM.
        Assert.False(user.HasPermission(objectTypes.DATA_FORM, permissionTypes.READ_WRITE, 5));
    }

    [Fact]
    public void V36_RoleContextsRoundTripThroughXml()
    {
        var role = new RoleTorvadexVO { Name = "North", Type = RoleType.Allow };
        role.Context.Add("ent", 10, MemberRelationship.DescendantsInc);
        role.Context.Add("acc", 4, MemberRelationship.Member);

        var loaded = new RoleTorvadexVO { Name = "North", Type = RoleType.Allow, ContextXML = role.ContextXML };
        Assert.Equal(2, loaded.Context.Count);
        Assert.Equal((10, MemberRelationship.DescendantsInc), (loaded.Context.GetItem("ent").MemberID, loaded.Context.GetItem("ent").MemberRelationShip));
        Assert.True(role.IsEqual(loaded));
        Assert.True(loaded.Context.Update("acc", 7, MemberRelationship.Children));
        Assert.Equal((7, MemberRelationship.Children), (loaded.Context.GetItem("acc").MemberID, loaded.Context.GetItem("acc").MemberRelationShip));
        Assert.False(role.IsEqual(loaded));
        Assert.True(loaded.Context.RemoveItem("acc"));
        Assert.Null(loaded.Context.GetItem("acc"));
        Assert.ThrowsAny<InvalidOperationException>(() => new RoleTorvadexVO { ContextXML = role.ContextXML.Substring(0, 60) }.Context);

        var dynamic = new RoleTorvadexVO { IsDynamic = true };
        dynamic.DynamicContext.DataTable = "owners";
        dynamic.DynamicContext.Add("ent", "entity_id");
        var dynamicLoaded = new RoleTorvadexVO { IsDynamic = true, ContextXML = dynamic.ContextXML };
        Assert.Equal(("owners", "entity_id"), (dynamicLoaded.DynamicContext.DataTable, dynamicLoaded.DynamicContext.GetItem("ent").ColumnName));
        Assert.True(dynamic.IsEqual(dynamicLoaded));
    }

    [Fact]
    public void V37_ProfilesLoginsAndImportColumns()
    {
        Assert.Equal(new[] { "A", "G", "N", "P", "X" }, new[] { UserProfileType.Admin, UserProfileType.Manager, UserProfileType.Analyst, UserProfileType.Planner, UserProfileType.None }.Select(UserVO.UserProfileTypeToString));
        Assert.Equal((UserProfileType.Analyst, 2), (UserVO.UserProfileTypeFromString("N"), UserVO.UserProfileTypeToInt(UserProfileType.Analyst)));
        Assert.True(DomainVO.ExtractUserAndDomain("ana@corp", out var login, out var domain));
        Assert.Equal(("ana", "corp"), (login, domain));
        Assert.True(DomainVO.ExtractUserAndDomain(@"CORP\bob", out login, out domain));
        Assert.Equal(("bob", "CORP"), (login, domain));
        Assert.False(DomainVO.ExtractUserAndDomain("plain", out _, out _));

        var context = AuthenticationContextVO.Deserialize(AuthenticationContextVO.Serialize(new AuthenticationContextVO { ApplicationCode = 12, Module = "Planning" }));
        Assert.Equal((12, "Planning"), (context.ApplicationCode, context.Module));
        Assert.Equal(("Login", "@Login", "Planning licence", "@LicenseeProfilePlanning"), (UserImportVO.GetUserImportColumnTypeDescription(UserImportColumnType.Login), UserImportVO.GetUserImportColumnTypeCode(UserImportColumnType.Login), UserImportVO.GetUserImportColumnTypeDescription(UserImportColumnType.MainProfile), UserImportVO.GetUserImportColumnTypeCode(UserImportColumnType.MainProfile)));
    }
}
