/*
 * Security feature data: grants of features to groups and users, lookup and existence queries, and
 * read models of features with their profiles. FeatureDTQ also supplies two factory methods that
 * turn an incoming QueryDTO into a check for the DesignDataSecurityExportForm feature, either
 * within one application or across all of them. Several save queries and DTOs create their lists
 * in the constructor, so those lists start empty rather than null.
 */
using MelveRo.Infrastructure.Extension;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Security;
using System;
using System.Collections.Generic;


namespace MelveRo.Model.DTO.SecurityDTO.Feature
{
    public class FeatureApplicationUserDTO
    {
        public Int32 ApplicationCode { get; set; }
        public int FeatureCode { get; set; }
        public string FeatureName { get; set; }
        public string FeatureProfileName { get; set; }
    }

    public class FeatureApplicationUserSaveDTQ : QueryDTO
    {

        /// <summary>
        /// Save and delete sets are each keyed by a long, with a list of feature assignments per
        /// key. Neither dictionary is initialized here, so both stay null until assigned.
        /// </summary>
        public Dictionary<long, List<FeatureApplicationUserDTO>> FeaturesApplicationsUsersSave
        {
            get; set;
        }
        public Dictionary<long, List<FeatureApplicationUserDTO>> FeaturesApplicationsUsersDelete
        {
            get; set;
        }

    }

    public class FeatureGroupApplicationDTO
    {
        public int GroupCode { get; set; }
        public int? ApplicationCode { get; set; }
        public List<int> Features { get; set; }

        public FeatureGroupApplicationDTO()
        {
            Features = new List<int>();
        }

    }

    public class FeatureDTO
    {
        public Int32 ApplicationCode { get; set; }
        public string CubeCode { get; set; }
        public Int32 FeatureCode { get; set; }
        public string FeatureName { get; set; }
        public string ProfileCode { get; set; }
    }

    public class FeatureDTQ : QueryDTO
    {

        public long? ExplorerObjectCode { get; set; }

        /// <summary>
        /// Named a code but typed as the nullable FeatureType enum; null means no feature is set.
        /// </summary>
        public FeatureType? FeatureCode { get; set; }

        public long? ApplicationCode { get; set; }

        public bool AllowFeatureFromAnyApplication { get; set; }

        /// <summary>
        /// Converts the caller's query with the To&lt;FeatureDTQ&gt;() extension, then sets the
        /// feature, pins ApplicationCode to the given application and clears
        /// AllowFeatureFromAnyApplication. Whatever To copied into those three fields is replaced.
        /// </summary>
        public static FeatureDTQ CanBypassFormSecurity(QueryDTO query, long applicationCode)
        {
            var outputFeatureDTQ = query.To<FeatureDTQ>();
            outputFeatureDTQ.FeatureCode = FeatureType.DesignDataSecurityExportForm;
            outputFeatureDTQ.ApplicationCode = applicationCode;
            outputFeatureDTQ.AllowFeatureFromAnyApplication = false;

            return outputFeatureDTQ;
        }

        /// <summary>
        /// Same conversion as CanBypassFormSecurity, but ApplicationCode becomes null and
        /// AllowFeatureFromAnyApplication true, so the check is not tied to one application.
        /// </summary>
        public static FeatureDTQ CanBypassFormSecurityAnyApplication(QueryDTO query)
        {
            var outputFeatureDTQ = query.To<FeatureDTQ>();
            outputFeatureDTQ.FeatureCode = FeatureType.DesignDataSecurityExportForm;
            outputFeatureDTQ.ApplicationCode = null;
            outputFeatureDTQ.AllowFeatureFromAnyApplication = true;

            return outputFeatureDTQ;
        }

    }

    public class FeatureExistsDTQ : QueryDTO
    {
        public int FeatureCode { get; set; }
    }

    public class FeatureGroupDeleteDTQ : QueryDTO
    {
        public Int32 GroupCode { get; set; }
    }

    public class FeatureGroupDTO
    {
        public Int32 Code { get; set; }
        public string Name { get; set; }
        public string ProfileName { get; set; }
        public string ProfileCode { get; set; }
        public String GroupNameListMessage { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public class FeatureGroupGetDTQ : QueryDTO
    {
        public Int32 GroupCode { get; set; }

        public List<Int32> GroupsCode { get; set; }

        public int? ApplicationCode { get; set; }

        public long? UserCode { get; set; }

        /// <summary>
        /// ApplySecurity defaults to true, so a caller must set it to false explicitly to turn it
        /// off.
        /// </summary>
        public bool ApplySecurity { get; set; } = true;
    }

    public class FeatureGroupSaveDTQ : QueryDTO
    {
        public Int32 GroupCode { get; set; }
        public List<Int32> Features { get; set; }

        public FeatureGroupSaveDTQ()
        {
            Features = new List<int>();
        }
    }

    public class FeatureProfileDTO
    {
        public string Name { get; set; }
        public int Code { get; set; }
        public string ProfileName { get; set; }
        public string ProfileCode { get; set; }
    }

    public class FeatureUserDeleteDTQ : QueryDTO
    {
        public int? ApplicationCode { get; set; }

        public long UserCode { get; set; }
    }

    public class FeatureUserDTO
    {
        public Int32 Code { get; set; }
        public string Name { get; set; }
        public string ProfileName { get; set; }
        public string ProfileCode { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public class FeatureUserGetDTQ : QueryDTO
    {
        public bool ApplySecurity { get; set; } = true;
        public long UserCode { get; set; }
        public int? ApplicationCode { get; set; }
        public UserProfileType FlgProfile { get; set; }
        /// <summary>
        /// FeaturesCode starts as an empty list through target-typed new(), unlike ApplicationCode,
        /// which starts null.
        /// </summary>
        public List<int> FeaturesCode { get; set; } = new();
    }

    public class FeatureUserSaveDTQ : QueryDTO
    {
        public long UserCode { get; set; }
        public int? ApplicationCode { get; set; }
        public List<Int32> Features { get; set; }

        public FeatureUserSaveDTQ()
        {
            Features = new List<int>();
        }
    }


    public class UserCodesByFeatureDTQ : QueryDTO
    {
        /// <summary>
        /// Uses GlobalFeatureType rather than FeatureType, so its codes come from a different enum
        /// than those in FeatureDTQ.
        /// </summary>
        public GlobalFeatureType FeatureCode { get; set; }
    }

}
