/*
 * Represents a user together with what they may do: identity and password fields, a one-letter
 * profile code, enum main profiles, the current application, features, per-class feature objects,
 * accessible class names, roles, permissions and groups. Static helpers translate profiles between
 * one-letter codes, enum values and numeric ranks, and CanAccessFeature uses them to compare a
 * group feature's required rank with the user's rank. Permission checks merge the user's own
 * permissions with those of every group. The MultiApplicationAdmin getter clears the stored flag
 * whenever CanUserBeMultiAdmin says the main profiles do not allow it. Private fields marked
 * DataMember are serialized with the contract even though they have no public property.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torvadex.Torvadex.VO.Security
{
    [Serializable]
    [DataContract]
    public class UserVO
    {
        [DataMember]
        public List<FeatureVO> Features { get; set; }
        /// <summary>
        /// The outer key is a class name and the inner key an object id. CanAccessClassObject and
        /// GetClassObjectSecurityPermission read the Visible and Enabled values of the entry found
        /// there.
        /// </summary>
        [DataMember]
        public Dictionary<string, Dictionary<string, FeatureObjectVO>> AllFeatureObjects { get; set; }
        /// <summary>
        /// CanAccessClass looks names up in this set; it must be non-null before that call.
        /// </summary>
        [DataMember]
        public HashSet<string> AllClasses { get; set; }
        [DataMember]
        public UserProfileType MainProfile { get; set; }
        [DataMember]
        public UserProfileConsolidationType MainProfileConsolidation { get; set; }
        [DataMember]
        public long Code { get; set; }

        // Error messages code
        public const string LOGIN_WRONG_CREDENTIALS = "LOGIN_WRONG_CREDENTIALS";
        /// <summary>
        /// Each message code's value is the same text as its constant name.
        /// </summary>
        public const string LOGIN_AD_NOT_INSERTED_IN_GROUP = "LOGIN_AD_NOT_INSERTED_IN_GROUP";
        public const string LOGIN_USER_NOT_ACTIVE = "LOGIN_USER_NOT_ACTIVE";
        public const string LOGIN_UNABLE_CREATE_USER_ONTHEFLY = "LOGIN_UNABLE_CREATE_USER_ONTHEFLY";
        public const string LOGIN_AD_VALIDATE_USER_FAILED = "LOGIN_AD_VALIDATE_USER_FAILED";

        /// <summary>
        /// DataMember on private fields makes DataContractSerializer write and read them, even
        /// though they are reached only through get/set methods.
        /// </summary>
        [DataMember]
        private string login;
        [DataMember]
        private string password;
        [DataMember]
        private string firstName;
        [DataMember]
        private string lastName;
        [DataMember]
        private string middleName;
        /// <summary>
        /// Holds a one-letter code such as "A" or "G". CanAccessFeature turns it into a rank
        /// through UserProfileTypeFromString.
        /// </summary>
        [DataMember]
        private string profile;
        [DataMember]
        private string eMail;
        [DataMember]
        private bool active;
        [DataMember]
        private bool passwordExpiration;
        [DataMember]
        private DateTime lastPasswordChange;
        [DataMember]
        private bool expirePasswordNextLogin;
        /// <summary>
        /// CanAccessFeature compares this with each group's ApplicationCode, so only groups of the
        /// current application can grant features.
        /// </summary>
        [DataMember]
        private int currentApplicationCode;
        [DataMember]
        private string currentApplicationName;
        /// <summary>
        /// Read through the MultiApplicationAdmin property, whose getter writes false here whenever
        /// CanUserBeMultiAdmin fails.
        /// </summary>
        [DataMember]
        private bool multiApplicationAdmin;

        /// <summary>
        /// The letters map G to manager, A to admin, P to planner and N to analyst, while the
        /// converters below use "X" for none. Because these are const, they can serve as switch
        /// labels further down.
        /// </summary>
        private const string managerProfile = "G";
        private const string adminProfile = "A";
        private const string plannerProfile = "P";
        private const string analystProfile = "N";

        [DataMember]
        private List<RoleVO> roles;
        [DataMember]
        private List<PermissionVO> permissions;
        /// <summary>
        /// May be null: getAllPermissions and CanAccessFeature both treat null as no groups.
        /// </summary>
        [DataMember]
        private List<GroupVO> groups;

        // profile users types management
        #region
        public static string ManagerProfile
        {
            get { return managerProfile; }
        }
        public static string AdminProfile
        {
            get { return adminProfile; }
        }
        public static string PlannerProfile
        {
            get { return plannerProfile; }
        }
        public static string AnalystProfile
        {
            get { return analystProfile; }
        }

        /// <summary>
        /// None and any value without a case both give "X".
        /// </summary>
        public static string UserProfileTypeToString(UserProfileType userProfile)
        {
            switch (userProfile)
            {
                case UserProfileType.Admin:
                    return UserVO.AdminProfile;
                case UserProfileType.Manager:
                    return UserVO.ManagerProfile;
                case UserProfileType.Analyst:
                    return UserVO.AnalystProfile;
                case UserProfileType.Planner:
                    return UserVO.PlannerProfile;
                case UserProfileType.None:
                    return "X";
                default:
                    return "X";
            }
        }

        /// <summary>
        /// Ranks Admin 4, Manager 3, Analyst 2, Planner 1 and None 0, and CanAccessFeature compares
        /// these numbers. Any value without a case also gives 0.
        /// </summary>
        public static int UserProfileTypeToInt(UserProfileType userProfile)
        {
            int valueInt = 0;

            switch (userProfile)
            {
                case UserProfileType.Admin:
                    valueInt = 4;
                    break;
                case UserProfileType.Manager:
                    valueInt = 3;
                    break;
                case UserProfileType.Analyst:
                    valueInt = 2;
                    break;
                case UserProfileType.Planner:
                    valueInt = 1;
                    break;
                case UserProfileType.None:
                    valueInt = 0;
                    break;
                default:
                    return 0;
            }
            return valueInt;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "a", null or any unknown text gives None, just
        /// as "X" does.
        /// </summary>
        public static UserProfileType UserProfileTypeFromString(string userProfile)
        {
            if (userProfile == UserVO.AdminProfile)
            {
                return UserProfileType.Admin;
            }
            else if (userProfile == UserVO.ManagerProfile)
            {
                return UserProfileType.Manager;
            }
            else if (userProfile == UserVO.AnalystProfile)
            {
                return UserProfileType.Analyst;
            }
            else if (userProfile == UserVO.PlannerProfile)
            {
                return UserProfileType.Planner;
            }
            else if (userProfile == "X")
            {
                return UserProfileType.None;
            }

            return UserProfileType.None;
        }

        /// <summary>
        /// Uses the same letters as UserProfileTypeToString, applied to the consolidation enum.
        /// </summary>
        public static string UserProfileConsolidationTypeToString(UserProfileConsolidationType userProfile)
        {
            switch (userProfile)
            {
                case UserProfileConsolidationType.Admin:
                    return UserVO.AdminProfile;
                case UserProfileConsolidationType.Manager:
                    return UserVO.ManagerProfile;
                case UserProfileConsolidationType.Analyst:
                    return UserVO.AnalystProfile;
                case UserProfileConsolidationType.Planner:
                    return UserVO.PlannerProfile;
                case UserProfileConsolidationType.None:
                    return "X";
                default:
                    return "X";
            }
        }

        /// <summary>
        /// Uses the same ranks as UserProfileTypeToInt (4 down to 1, and 0 for None or any
        /// unhandled value).
        /// </summary>
        public static int UserProfileConsolidationTypeToInt(UserProfileConsolidationType userProfile)
        {
            int valueInt = 0;
            switch (userProfile)
            {
                case UserProfileConsolidationType.Admin:
                    valueInt = 4;
                    break;
                case UserProfileConsolidationType.Manager:
                    valueInt = 3;
                    break;
                case UserProfileConsolidationType.Analyst:
                    valueInt = 2;
                    break;
                case UserProfileConsolidationType.Planner:
                    valueInt = 1;
                    break;
                case UserProfileConsolidationType.None:
                    valueInt = 0;
                    break;
                default:
                    return 0;
            }
            return valueInt;
        }

        /// <summary>
        /// A null or unknown string matches no label and falls to the default, giving None.
        /// </summary>
        public static UserProfileConsolidationType UserProfileConsolidationTypeFromString(string userProfile)
        {
            switch (userProfile)
            {
                case adminProfile:
                    return UserProfileConsolidationType.Admin;
                case managerProfile:
                    return UserProfileConsolidationType.Manager;
                case analystProfile:
                    return UserProfileConsolidationType.Analyst;
                case plannerProfile:
                    return UserProfileConsolidationType.Planner;
                case "X":
                    return UserProfileConsolidationType.None;
                default:
                    return UserProfileConsolidationType.None;
            }
        }

        #endregion


        // user objects management
        #region
        public bool CanAccessClass(string className)
        {
            // AllClasses must be non-null. The lookup uses whatever comparer the set was built
            // with.
            return AllClasses.Contains(className);
        }
        public bool CanAccessClassObject(SecurityClassType className, SecurityObjectType id)
        {
            // The enum overloads pass ToString() names, so the dictionary keys must be spelled
            // like those enum member names.
            return CanAccessClassObject(className.ToString(), id.ToString(), AllFeatureObjects);
        }
        public bool CanAccessClassObject(string className, string id)
        {
            return CanAccessClassObject(className, id, AllFeatureObjects);
        }
        public bool CanAccessClassObject(SecurityClassType className, SecurityObjectType id, Dictionary<string, Dictionary<string, FeatureObjectVO>> allFeatureObjects)
        {
            return CanAccessClassObject(className.ToString(), id.ToString(), allFeatureObjects);
        }
        /// <summary>
        /// Returns false when the class or the id is missing. When the entry is found, it returns
        /// its Visible value. The dictionary argument itself must be non-null, since it is read
        /// without a check.
        /// </summary>
        public bool CanAccessClassObject(string className, string id, Dictionary<string, Dictionary<string, FeatureObjectVO>> allFeatureObjects)
        {
            if (allFeatureObjects.ContainsKey(className))
            {
                var obj = allFeatureObjects[className];

                if (obj.ContainsKey(id))
                {
                    return obj[id].Visible.Value;
                }
            }

            return false;
        }
        /// <summary>
        /// Unlike CanAccessClassObject, this tolerates a null AllFeatureObjects. enable true reads
        /// Enabled and false reads Visible, and a missing class or id gives false.
        /// </summary>
        public bool GetClassObjectSecurityPermission(string className, string id, bool enable)
        {
            if (AllFeatureObjects != null && AllFeatureObjects.ContainsKey(className))
            {
                var classObj = AllFeatureObjects[className];

                if (classObj.ContainsKey(id))
                {
                    if (enable)
                    {
                        return classObj[id].Enabled.Value;
                    }
                    else
                    {
                        return classObj[id].Visible.Value;
                    }
                }
            }

            return false;
        }
        #endregion

        // features management
        #region
        public bool CanAccessFeature(FeatureType type)
        {
            // When no features have been loaded, no feature is allowed.
            if (Features == null) return false;

            // check main features
            if (Features.Find(f => f.Code == (int)type) != null)
            {
                // A direct feature grants access regardless of profile or application.
                return true;
            }

            // Example: profile "G" gives Manager, rank 3, so a group feature requiring Analyst (2)
            // or Manager (3) passes and one requiring Admin (4) does not. A null or unknown
            // profile gives rank 0, which passes only features whose profile ranks 0.
            int profileLevel = UserProfileTypeToInt(UserProfileTypeFromString(this.profile));
            // check userloop group features
            foreach (GroupVO group in this.getGroups() ?? new List<GroupVO>())
            {
                // Only groups of the current application count, and a counted group's Features
                // list must be non-null for the Find below.
                if (this.CurrentApplicationCode == group.ApplicationCode)
                {
                    FeatureVO feature = group.Features.Find(gf => gf.Code == (int)type);

                    if (feature != null)
                    {
                        if (UserProfileTypeToInt(feature.Profile) <= profileLevel)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region
        public bool CanUserBeMultiAdmin()
        {
            // Reads the field directly rather than the property, so this check does not re-enter
            // the MultiApplicationAdmin getter that calls it.
            if (!this.multiApplicationAdmin)
            {
                return false;
            }
            else
            {              
                if ((this.MainProfile == UserProfileType.None) && (this.MainProfileConsolidation == UserProfileConsolidationType.None))
                {
                    return false;
                }
                else
                {
                    // The > tests compare the enums' numeric values, so which profiles qualify
                    // depends on how those enums number their members. One qualifying main profile
                    // is enough.
                    if (this.MainProfile > UserProfileType.Planner)
                    {
                        return true;
                    }
                    else if (this.MainProfileConsolidation > UserProfileConsolidationType.Planner)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// Matches on the object type passed in, then compares the XML code and the permission
        /// type.
        /// </summary>
        public bool HasPermission(objectTypes objectType, permissionTypes type, int code)
        {
            // Searches the merged user-plus-group list, so a permission held only through a group
            // also counts.
            List<PermissionVO> userAllPermissions = getAllPermissions();
            for (int i = 0; i < userAllPermissions.Count; i++)
            {
                PermissionVO actualPermission = userAllPermissions[i];

                if (actualPermission.ObjectType == objectType && actualPermission.PermissionType == type)
                {
                    // A match needs the same object type, permission type and XML code; the first
                    // match returns true. Each permission's XML must be non-null once the first
                    // two tests pass.
                    if (actualPermission.XML.getCode() == code)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        public UserVO()
        {
            // Goes through the property setter and stores false. Every other field keeps its
            // default, including null lists, so the access checks need those lists set first.
            this.MultiApplicationAdmin = false;
        }
        /// <summary>
        /// Stores each argument, with the application code, application name and admin flag going
        /// through their properties. Features, AllClasses, AllFeatureObjects, roles, permissions
        /// and groups stay null, and both main profiles stay at their enum defaults.
        /// </summary>
        public UserVO(string login, string firstName, string middleName, string lastName, string password, string profile, string eMail, bool active, bool passwordExpiration, DateTime lastPasswordChange, bool expirePasswordNextLogin, int applicationCode, string applicationName, bool multiApplicationAdmin, long code)
        {
            this.login = login;
            this.firstName = firstName;
            this.middleName = middleName;
            this.lastName = lastName;
            this.password = password;
            this.profile = profile;
            this.eMail = eMail;
            this.active = active;
            this.passwordExpiration = passwordExpiration;
            this.lastPasswordChange = lastPasswordChange;
            this.expirePasswordNextLogin = expirePasswordNextLogin;
            this.CurrentApplicationCode = applicationCode;
            this.CurrentApplicationName = applicationName;
            this.MultiApplicationAdmin = multiApplicationAdmin;
            this.Code = code;
        }

        /// <summary>
        /// This shorter form leaves password and middle name null, both expiry flags false and
        /// lastPasswordChange at DateTime.MinValue.
        /// </summary>
        public UserVO(string login, string firstName, string lastName, string profile, string eMail, bool active, int applicationCode, string applicationName, bool multiApplicationAdmin, long code)
        {
            this.login = login;
            this.firstName = firstName;
            this.lastName = lastName;
            this.profile = profile;
            this.eMail = eMail;
            this.active = active;
            this.CurrentApplicationCode = applicationCode;
            this.CurrentApplicationName = applicationName;
            this.MultiApplicationAdmin = multiApplicationAdmin;
            this.Code = code;
        }

        public string getLogin()
        {
            return login;
        }

        public string getName()
        {
            // Joins the names with one space. A null part becomes empty, so a user with no names
            // gives " ".
            return firstName + ' ' + lastName;
        }

        public string getFirstName()
        {
            return firstName;
        }

        public string getLastName()
        {
            return lastName;
        }

        public string getMiddleName()
        {
            return middleName;
        }

        public string getEmail()
        {
            return eMail;
        }

        public bool isActive()
        {
            return active;
        }

        public string getPassword()
        {
            return password;
        }

        public List<PermissionVO> getPermissions()
        {
            return permissions;
        }

        public List<PermissionVO> getAllPermissions()
        {
            // Copies the user's own list into a new one before appending, so the stored list is
            // not changed. The List constructor throws if permissions is null. Entries shared
            // between the user and groups, or between groups, appear more than once.
            List<PermissionVO> allPermissions = new List<PermissionVO>(this.getPermissions());

            if (groups != null)
            {
                foreach (GroupVO group in groups)
                {
                    List<PermissionVO> groupPermissions = group.getPermissions();
                    // A group whose permission list is null adds nothing.
                    if (groupPermissions != null)
                    {
                        foreach (PermissionVO permission in groupPermissions)
                        {
                            allPermissions.Add(permission);
                        }
                    }
                }
            }

            return allPermissions;
        }

        public List<GroupVO> getGroups()
        {
            return groups;
        }

        public string getProfile()
        {
            return profile;
        }

        public bool isPasswordExpired()
        {
            // Returns the expire-at-next-login flag and does no date arithmetic with
            // lastPasswordChange.
            return expirePasswordNextLogin;
        }

        public bool isPasswordExpirationEnabled()
        {
            return passwordExpiration;
        }

        public DateTime getLastPasswordChange()
        {
            return lastPasswordChange;
        }

        // ------------- Setters
        public void setPermissions(List<PermissionVO> permissions)
        {
            this.permissions = permissions;
        }

        public void setGroups(List<GroupVO> userGroups)
        {
            this.groups = userGroups;
        }

        public void setLogin(string login)
        {
            this.login = login;
        }

        public void setFirstName(String firstName)
        {
            this.firstName = firstName;
        }

        public void setLastName(string lastName)
        {
            this.lastName = lastName;
        }

        public void setMiddleName(string middleName)
        {
            this.middleName = middleName;
        }

        public void setPassword(string password)
        {
            this.password = password;
        }

        public void setEmail(string eMail)
        {
            this.eMail = eMail;
        }

        public void setAsActive()
        {
            this.active = true;
        }

        public void setAsInactive()
        {
            this.active = false;
        }

        public void setProfile(string profile)
        {
            this.profile = profile;
        }

        public void setPasswordExpirationAsEnabled()
        {
            this.passwordExpiration = true;
        }

        public void setPasswordExpirationAsDisabled()
        {
            this.passwordExpiration = false;
        }

        public void setPasswordAsExpired()
        {
            this.expirePasswordNextLogin = true;
        }

        public void setPasswordAsNotExpired()
        {
            this.expirePasswordNextLogin = false;
        }

        public void setLastPasswordChange(DateTime lastChange)
        {
            this.lastPasswordChange = lastChange;
        }

        public int CurrentApplicationCode { get { return currentApplicationCode; } set { currentApplicationCode = value; } }
        public string CurrentApplicationName { get { return currentApplicationName; } set { currentApplicationName = value; } }
        /// <summary>
        /// Every read calls CanUserBeMultiAdmin and, when that fails, writes false into the field,
        /// so a stored true is lost as soon as it is read while the main profiles do not qualify.
        /// The constructors assign it before MainProfile is set, so a true given there survives
        /// until the first read.
        /// </summary>
        public bool MultiApplicationAdmin { get { if (!this.CanUserBeMultiAdmin()) { this.multiApplicationAdmin = false; } return multiApplicationAdmin; } set { multiApplicationAdmin = value; } }

        public bool IsEqual(UserVO userToSave)
        {
            // Returns false at the first difference. Login, the profile letter, Code and the lists
            // are never compared, and userToSave must be non-null.
            if (this.firstName != userToSave.getFirstName())
                return false;

            if (this.lastName != userToSave.getLastName())
                return false;

            if (this.middleName != userToSave.getMiddleName())
                return false;

            if (this.eMail != userToSave.getEmail())
                return false;

            if (this.MainProfile != userToSave.MainProfile)
                return false;

            if (this.MainProfileConsolidation != userToSave.MainProfileConsolidation)
                return false;

            if (this.CurrentApplicationCode != userToSave.CurrentApplicationCode)
                return false;

            // Any non-empty password on the other user counts as a difference, so a user carrying
            // a password is never equal. userToSave's password must also be non-null here.
            if (userToSave.password.Length > 0)
                return false;

            if (this.passwordExpiration != userToSave.isPasswordExpirationEnabled())
                return false;

            if (this.expirePasswordNextLogin != userToSave.isPasswordExpired())
                return false;

            if (this.active != userToSave.isActive())
                return false;

            // Both sides are read through the getter, which may first reset either flag to false
            // before they are compared.
            if (this.MultiApplicationAdmin != userToSave.MultiApplicationAdmin)
                return false;

            return true;
        }
    }
}
