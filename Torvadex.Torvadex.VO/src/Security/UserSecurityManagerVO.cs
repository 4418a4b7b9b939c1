/*
 * Caches, per application, what each user and group may do, and answers access checks from that
 * cache alone. A global feature list is loaded once; LoadApplication then creates the six
 * per-application maps and fills group features and group XML permissions, after which
 * LoadApplicationUser adds each user's profile, group membership, own features and own XML
 * permissions. Class/object checks look for a feature held by the user or one of the user's
 * groups, whose required profile the user meets and which lists the class and object names. XML
 * checks look for the exact permission on that XML code, for the user or any group.
 * LoadApplication must come before LoadApplicationUser for the same code, and the Unload methods
 * drop entries so they can be loaded again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    [Serializable]
    [DataContract]
    public class UserSecurityManagerVO
    {
        /// <summary>
        /// Shared by every application; features are found by Code with a linear search, and any
        /// feature code missing here is skipped by the checks.
        /// </summary>
        [DataMember]
        private List<FeatureVO> _features = new List<FeatureVO>();
        /// <summary>
        /// Application code to user code to profile number; the application key marks the
        /// application as loaded, and the user key marks the user as loaded.
        /// </summary>
        [DataMember]
        private Dictionary<int, Dictionary<string, int>> _applicationUserProfile = new Dictionary<int, Dictionary<string, int>>();
        /// <summary>
        /// Application code to user code to the groups the user belongs to.
        /// </summary>
        [DataMember]
        private Dictionary<int, Dictionary<string, List<int>>> _applicationUserGroups = new Dictionary<int, Dictionary<string, List<int>>>();
        /// <summary>
        /// Application code to user code to the feature codes granted to the user directly.
        /// </summary>
        [DataMember]
        private Dictionary<int, Dictionary<string, List<int>>> _applicationUserFeatures = new Dictionary<int, Dictionary<string, List<int>>>();
        /// <summary>
        /// Application code to group code to the feature codes granted to the group.
        /// </summary>
        [DataMember]
        private Dictionary<int, Dictionary<int, List<int>>> _applicationGroupFeatures = new Dictionary<int,Dictionary<int,List<int>>>();
        /// <summary>
        /// Application code to user code to XML code to the permission types the user holds on it.
        /// </summary>
        [DataMember]
        private Dictionary<int, Dictionary<string, Dictionary<int, List<permissionTypes>>>> _applicationUserXMLPermission = new Dictionary<int, Dictionary<string, Dictionary<int, List<permissionTypes>>>>();
        /// <summary>
        /// Same nesting as the user XML map, keyed by group code.
        /// </summary>
        [DataMember]
        private Dictionary<int, Dictionary<int, Dictionary<int, List<permissionTypes>>>> _applicationGroupXMLPermission = new Dictionary<int, Dictionary<int, Dictionary<int, List<permissionTypes>>>>();

        public UserSecurityManagerVO()
        {
        }

        /// <summary>
        /// An empty feature list counts as not loaded, so a LoadFeatures call with an empty list
        /// can be followed by another load.
        /// </summary>
        public bool IsLoadedFeatures()
        {
            return _features.Count > 0;
        }

        /// <summary>
        /// Adds nothing and returns false once any feature is present; features within the list
        /// passed in are not deduplicated by code.
        /// </summary>
        public bool LoadFeatures(List<FeatureVO> features)
        {
            if (IsLoadedFeatures())
                return false;

            foreach (FeatureVO feature in features)
            {
                _features.Add(feature);
            }

            return true;
        }

        /// <summary>
        /// Only the profile map is checked; LoadApplication and UnloadApplication add and remove
        /// all six maps together.
        /// </summary>
        public bool IsLoadedApplication(int applicationCode)
        {
            return _applicationUserProfile.ContainsKey(applicationCode);
        }

        /// <summary>
        /// groupsFeatures, groupsXML and groupsPermission run parallel to groupsCode, and within a
        /// group each XML code pairs with the permission at the same index. Example: groupsCode
        /// [5], groupsXML [[10, 10]] and groupsPermission [[P, Q]] give group 5 the list [P, Q] on
        /// XML 10. Lists shorter than the one they pair with throw ArgumentOutOfRangeException, and
        /// extra items are ignored.
        /// </summary>
        public bool LoadApplication(
            int applicationCode,
            List<int> groupsCode,
            List<List<int>> groupsFeatures,
            List<List<int>> groupsXML,
            List<List<permissionTypes>> groupsPermission)
        {

            if (IsLoadedApplication(applicationCode))
                return false;

            // Cria espaço para os dados da aplicação
            _applicationUserProfile.Add(applicationCode, new Dictionary<string, int>());
            _applicationGroupFeatures.Add(applicationCode, new Dictionary<int, List<int>>());
            _applicationGroupXMLPermission.Add(applicationCode, new Dictionary<int, Dictionary<int, List<permissionTypes>>>());
            
            // User maps start empty here so LoadApplicationUser can index them directly; users are
            // added one at a time afterwards.
            _applicationUserGroups.Add(applicationCode, new Dictionary<string, List<int>>());
            _applicationUserFeatures.Add(applicationCode, new Dictionary<string, List<int>>());
            _applicationUserXMLPermission.Add(applicationCode, new Dictionary<string, Dictionary<int, List<permissionTypes>>>());

            for (int index = 0; index < groupsCode.Count; index++)
            {
                int groupCode = groupsCode[index];

                List<int> groupFeatures = groupsFeatures[index];
                Dictionary<int, List<int>> dictionaryGroupFeatures = _applicationGroupFeatures[applicationCode];
                // A group code repeated in groupsCode merges into the same feature list, and
                // duplicate feature codes are dropped.
                if (!dictionaryGroupFeatures.ContainsKey(groupCode))
                    dictionaryGroupFeatures.Add(groupCode, new List<int>());
                List<int> applicationGroupFeature = dictionaryGroupFeatures[groupCode];

                foreach (int featureCode in groupFeatures)
                {
                    if (!applicationGroupFeature.Contains(featureCode))
                        applicationGroupFeature.Add(featureCode);
                }

                List<int> xmls = groupsXML[index];
                List<permissionTypes> permissions = groupsPermission[index];
                Dictionary<int, Dictionary<int, List<permissionTypes>>> dictionaryGroupXMLPermission = _applicationGroupXMLPermission[applicationCode];
                if (!dictionaryGroupXMLPermission.ContainsKey(groupCode))
                    dictionaryGroupXMLPermission.Add(groupCode, new Dictionary<int, List<permissionTypes>>());
                Dictionary<int, List<permissionTypes>> applicationGroupXMLPermission = dictionaryGroupXMLPermission[groupCode];
                for (int i = 0; i < xmls.Count; i++)
                {
                    int xmlCode = xmls[i];
                    permissionTypes permission = permissions[i];

                    if (!applicationGroupXMLPermission.ContainsKey(xmlCode))
                        applicationGroupXMLPermission.Add(xmlCode, new List<permissionTypes>());
                    List<permissionTypes> xmlPermissions = applicationGroupXMLPermission[xmlCode];
                    // A duplicate XML/permission pair is stored once.
                    if (!xmlPermissions.Contains(permission))
                        xmlPermissions.Add(permission);
                }
            }

            return true;
        }

        /// <summary>
        /// True only when the application is loaded and has a profile entry for the user, whatever
        /// the other maps hold.
        /// </summary>
        public bool IsLoadedApplicationUser(int applicationCode, string userCode)
        {
            if (IsLoadedApplication(applicationCode))
                return GetApplicationUserProfile(applicationCode, userCode).HasValue;

            return false;
        }

        /// <summary>
        /// Requires LoadApplication for this application first: the profile and group maps are
        /// indexed directly and throw KeyNotFoundException otherwise. userPermissions runs parallel
        /// to userXMLs, as in LoadApplication. Group codes are stored as membership only; each
        /// group's features and XML permissions come from LoadApplication.
        /// </summary>
        public bool LoadApplicationUser(
            int applicationCode, 
            string userCode, 
            int userProfile, 
            List<int> groupsCode,
            List<int> userFeatures,
            List<int> userXMLs,
            List<permissionTypes> userPermissions)
        {

            if (IsLoadedApplicationUser(applicationCode, userCode))
                return false;

            Dictionary<string, int> applicationUserProfile = _applicationUserProfile[applicationCode];
            if (!applicationUserProfile.ContainsKey(userCode))
                applicationUserProfile.Add(userCode, userProfile);

            Dictionary<string, List<int>> dictionaryUserGroups = _applicationUserGroups[applicationCode];
            if (!dictionaryUserGroups.ContainsKey(userCode))
                dictionaryUserGroups.Add(userCode, new List<int>());
            List<int> applicationUserGroups = dictionaryUserGroups[userCode];
            foreach (int groupCode in groupsCode)
            {
                if (!applicationUserGroups.Contains(groupCode))
                    applicationUserGroups.Add(groupCode);
            }

            // After LoadApplication this map already exists; the check adds one only when it is
            // missing.
            if (!_applicationUserFeatures.ContainsKey(applicationCode))
                _applicationUserFeatures.Add(applicationCode, new Dictionary<string, List<int>>());
            Dictionary<string, List<int>> dictionaryUserFeatures = _applicationUserFeatures[applicationCode];
            if (!dictionaryUserFeatures.ContainsKey(userCode))
                dictionaryUserFeatures.Add(userCode, new List<int>());
            List<int> applicationUserFeatures = dictionaryUserFeatures[userCode];
            foreach (int featureCode in userFeatures)
            {
                if (!applicationUserFeatures.Contains(featureCode))
                    applicationUserFeatures.Add(featureCode);
            }

            if (!_applicationUserXMLPermission.ContainsKey(applicationCode))
                _applicationUserXMLPermission.Add(applicationCode, new Dictionary<string, Dictionary<int, List<permissionTypes>>>());
            Dictionary<string, Dictionary<int, List<permissionTypes>>> dictionaryUserXMLPermission = _applicationUserXMLPermission[applicationCode];
            if (!dictionaryUserXMLPermission.ContainsKey(userCode))
                dictionaryUserXMLPermission.Add(userCode, new Dictionary<int, List<permissionTypes>>());
            Dictionary<int, List<permissionTypes>> applicationUserXMLPermission = dictionaryUserXMLPermission[userCode];
            for (int i = 0; i < userXMLs.Count; i++)
            {
                int xmlCode = userXMLs[i];
                permissionTypes permission = userPermissions[i];

                if (!applicationUserXMLPermission.ContainsKey(xmlCode))
                    applicationUserXMLPermission.Add(xmlCode, new List<permissionTypes>());
                List<permissionTypes> xmlPermissions = applicationUserXMLPermission[xmlCode];
                if (!xmlPermissions.Contains(permission))
                    xmlPermissions.Add(permission);
            }

            return true;
        }

        /// <summary>
        /// Removes every per-application map for the code, users included, and keeps the global
        /// feature list; returns false if the application was not loaded.
        /// </summary>
        public bool UnloadApplication(int applicationCode) 
        {
            if (!IsLoadedApplication(applicationCode))
                return false;

            _applicationUserProfile.Remove(applicationCode);
            _applicationGroupFeatures.Remove(applicationCode);
            _applicationGroupXMLPermission.Remove(applicationCode);

            _applicationUserGroups.Remove(applicationCode);
            _applicationUserFeatures.Remove(applicationCode);
            _applicationUserXMLPermission.Remove(applicationCode);
            return true;
        }

        /// <summary>
        /// Removes the user from the four user maps only; group data for the application stays, so
        /// other users' checks are unaffected.
        /// </summary>
        public bool UnloadApplicationUser(int applicationCode, string userCode)
        {
            if (!IsLoadedApplicationUser(applicationCode, userCode))
                return false;

            _applicationUserProfile[applicationCode].Remove(userCode);
            _applicationUserGroups[applicationCode].Remove(userCode);
            _applicationUserFeatures[applicationCode].Remove(userCode);
            _applicationUserXMLPermission[applicationCode].Remove(userCode);
            return true;
        }

        /// <summary>
        /// Null means the application or the user is not loaded, which keeps that case apart from a
        /// stored profile of 0.
        /// </summary>
        public int? GetApplicationUserProfile(int applicationCode, string userCode)
        {
            if (!_applicationUserProfile.ContainsKey(applicationCode))
                return null;

            Dictionary<string, int> profiles = _applicationUserProfile[applicationCode];
            if (!profiles.ContainsKey(userCode))
                return null;

            return profiles[userCode];
        }

        /// <summary>
        /// Returns a new empty list when either key is missing, so callers can loop without a null
        /// check; otherwise it returns the stored list itself.
        /// </summary>
        private List<int> GetApplicationUserGroups(int applicationCode, string userCode) 
        {
            if (!_applicationUserGroups.ContainsKey(applicationCode))
                return new List<int>();

            Dictionary<string, List<int>> groups = _applicationUserGroups[applicationCode];
            if (!groups.ContainsKey(userCode))
                return new List<int>();

            return groups[userCode];
        }

        /// <summary>
        /// A user without a profile entry is denied outright, before any group is looked at. The
        /// user's own features are tried first, then each group in stored order, and the first
        /// match returns true.
        /// </summary>
        public bool CanAccessClassObject(int applicationCode, string userCode, SecurityClassType securityClass, SecurityObjectType securityObject)
        {
            int? userProfile = GetApplicationUserProfile(applicationCode, userCode);
            if (!userProfile.HasValue)
                return false;

            //Verifica se o usuário pode realizar a operação.
            if (CanAccessClassObjectUser(applicationCode, userProfile.Value, userCode, securityClass, securityObject))
                return true;

            //Verifica se a qualquer um dos grupos que o usuário participa pode realizar a operação.
            foreach (int groupCode in GetApplicationUserGroups(applicationCode, userCode))
            {
                if (CanAccessClassObjectGroup(applicationCode, userProfile.Value, groupCode, securityClass, securityObject))
                    return true;
            }

            return false;
        }

        private bool CanAccessClassObjectUser(int applicationCode, int userProfile, string userCode, SecurityClassType securityClass, SecurityObjectType securityObject)
        {
            if (!_applicationUserFeatures.ContainsKey(applicationCode))
                return false;
            Dictionary<string, List<int>> applicationUserFeatures = _applicationUserFeatures[applicationCode];
            if (!applicationUserFeatures.ContainsKey(userCode))
                return false;

            foreach (int featureCode in applicationUserFeatures[userCode])
            {
                FeatureVO feature = _features.Find(delegate(FeatureVO f) { return f.Code == featureCode; });
                if (feature == null)
                    continue;

                // The user's profile number must be at least the feature's number from
                // UserVO.UserProfileTypeToInt: a user at 2 passes features needing 1 or 2, but not
                // 3.
                int featureProfile = UserVO.UserProfileTypeToInt(feature.Profile);
                if (userProfile >= featureProfile)
                {
                    // Class and object are matched by their enum member names from ToString
                    // against the feature object's ClassName and ObjectName, using ordinal string
                    // equality.
                    if (feature.Objects.Find(delegate(FeatureObjectVO fo) { return fo.ClassName == securityClass.ToString() && fo.ObjectName == securityObject.ToString(); }) != null)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same rules as CanAccessClassObjectUser, applied to the group's features but with the
        /// user's own profile number.
        /// </summary>
        private bool CanAccessClassObjectGroup(int applicationCode, int userProfile, int groupCode, SecurityClassType securityClass, SecurityObjectType securityObject)
        {
            if (!_applicationGroupFeatures.ContainsKey(applicationCode))
                return false;
            Dictionary<int, List<int>> applicationGroupFeatures = _applicationGroupFeatures[applicationCode];
            if (!applicationGroupFeatures.ContainsKey(groupCode))
                return false;

            foreach (int featureCode in applicationGroupFeatures[groupCode])
            {
                FeatureVO feature = _features.Find(delegate(FeatureVO f) { return f.Code == featureCode; });
                if (feature == null)
                    continue;

                int featureProfile = UserVO.UserProfileTypeToInt(feature.Profile);
                if (userProfile >= featureProfile)
                {
                    if (feature.Objects.Find(delegate(FeatureObjectVO fo) { return fo.ClassName == securityClass.ToString() && fo.ObjectName == securityObject.ToString(); }) != null)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike CanAccessClassObject, no profile lookup happens here; only the XML permission
        /// maps for the user and the user's groups are consulted.
        /// </summary>
        public bool CanAccessXML(int applicationCode, string userCode, int xmlCode, permissionTypes permission)
        {
            //Verifica se o usuário pode realizar a operação.
            if (CanAccessXMLUser(applicationCode, userCode, xmlCode, permission))
                return true;

            //Verifica se a qualquer um dos grupos que o usuário participa pode realizar a operação.
            foreach (int groupCode in GetApplicationUserGroups(applicationCode, userCode))
            {
                if (CanAccessXMLGroup(applicationCode, groupCode, xmlCode, permission))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// List.Contains compares by equality, so the exact permission value must be stored for
        /// this XML code; no other value stands in for it.
        /// </summary>
        private bool CanAccessXMLUser(int applicationCode, string userCode, int xmlCode, permissionTypes permission)
        {
            if (!_applicationUserXMLPermission.ContainsKey(applicationCode))
                return false;
            Dictionary<string, Dictionary<int, List<permissionTypes>>> applicationUserXMLPermission = _applicationUserXMLPermission[applicationCode];
            if (!applicationUserXMLPermission.ContainsKey(userCode))
                return false;
            Dictionary<int, List<permissionTypes>> userXMLPermissions = applicationUserXMLPermission[userCode];
            if (!userXMLPermissions.ContainsKey(xmlCode))
                return false;
            return userXMLPermissions[xmlCode].Contains(permission);
        }

        /// <summary>
        /// Same lookup as CanAccessXMLUser, on the group map; a missing level at any depth denies
        /// access.
        /// </summary>
        private bool CanAccessXMLGroup(int applicationCode, int groupCode, int xmlCode, permissionTypes permission)
        {
            if (!_applicationGroupXMLPermission.ContainsKey(applicationCode))
                return false;
            Dictionary<int, Dictionary<int, List<permissionTypes>>> applicationGroupXMLPermission = _applicationGroupXMLPermission[applicationCode];
            if (!applicationGroupXMLPermission.ContainsKey(groupCode))
                return false;
            Dictionary<int, List<permissionTypes>> groupXMLPermissions = applicationGroupXMLPermission[groupCode];
            if (!groupXMLPermissions.ContainsKey(xmlCode))
                return false;
            return groupXMLPermissions[xmlCode].Contains(permission);
        }
    }
}
