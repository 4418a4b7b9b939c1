/*
 * Holds a product license as an XML-serializable record: holder, company, type, version, deadline
 * and signature, seat totals, and optional Excel and Monitor add-ons, each with its own type and
 * deadline. It also keeps per-profile user limits for three areas: base, consolidation and data
 * warehouse. A static application path locates the license file. Four check methods compare
 * caller-supplied user counts per profile against the base or consolidation limits. The
 * HasAvaliable pair picks a profile for one more user, and the IsCorrect pair validates a whole
 * set of counts. No method here reads the data-warehouse limits.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Security;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO
{
    [Serializable]
    public class LicenseVO
    {
        private string name;
        private string company;
        private LicenseType type;
        private string licenseVersion;
        private DateTime deadline;
        private string signature;
        private int usersLicense;
        private Boolean excel;
        private LicenseType excelType;
        private DateTime excelDeadline;
        private Boolean monitor;
        private LicenseType monitorType;
        private DateTime monitorDeadline;

        /// <summary>
        /// Static, so one value is shared by every LicenseVO in the process; it stays null until
        /// some caller sets it, and licensePath is built from it.
        /// </summary>
        private static string _physicalApplicationPath;
        public static string PhysicalApplicationPath
        {
            get { return _physicalApplicationPath; }
            set { _physicalApplicationPath = value; }
        }
        /// <summary>
        /// Joins path and file name by plain concatenation with no separator, so
        /// PhysicalApplicationPath must end with one: app/ gives app/license.xml, app gives
        /// applicense.xml, and a null path gives just license.xml.
        /// </summary>
        public static string licensePath
        {
            get { return (PhysicalApplicationPath + "license.xml"); }
        }
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        public LicenseType Type
        {
            get { return type; }
            set { type = value; }
        }

        public string LicenseVersion
        {
            get { return licenseVersion; }
            set { licenseVersion = value; }
        }

        /// <summary>
        /// The date data type makes XmlSerializer write and read only the calendar date, so any
        /// time of day is lost on an XML round trip; ExcelDeadline and MonitorDeadline below behave
        /// the same way.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime Deadline
        {
            get { return deadline; }
            set { deadline = value; }
        }

        public string Signature
        {
            get { return signature; }
            set { signature = value; }
        }

        /// <summary>
        /// Overall seat count for the base area; the check methods below use the per-profile
        /// UserLimits values, not this total.
        /// </summary>
        public int UsersLicense
        {
            get { return usersLicense; }
            set { usersLicense = value; }
        }

        public int UsersLicenseConsolidation { get; set; }

        public int UsersLicenseDataWarehouse { get; set; }

        public Boolean Excel
        {
            get { return excel; }
            set { excel = value; }
        }

        public LicenseType ExcelType
        {
            get { return excelType; }
            set { excelType = value; }
        }

        [XmlElement(DataType = "date")]
        public DateTime ExcelDeadline
        {
            get { return excelDeadline; }
            set { excelDeadline = value; }
        }

        public Boolean Monitor
        {
            get { return monitor; }
            set { monitor = value; }
        }

        public LicenseType MonitorType
        {
            get { return monitorType; }
            set { monitorType = value; }
        }

        [XmlElement(DataType = "date")]
        public DateTime MonitorDeadline
        {
            get { return monitorDeadline; }
            set { monitorDeadline = value; }
        }

        /// <summary>
        /// Maximum users per profile in the base area; a value of zero or less means the profile
        /// has no seats, and HasAvaliableUserLicense skips it.
        /// </summary>
        public int UserLimitsAdmin { get; set; }

        public int UserLimitsManager { get; set; }

        public int UserLimitsAnalyst { get; set; }

        public int UserLimitsPlanner { get; set; }

        /// <summary>
        /// The same four limits for the consolidation area, read by
        /// HasAvaliableConsolidationUserLicense and IsConsolidationUserLimitsCorrect.
        /// </summary>
        public int UserLimitsAdminConsolidation { get; set; }

        public int UserLimitsManagerConsolidation { get; set; }

        public int UserLimitsAnalystConsolidation { get; set; }

        public int UserLimitsPlannerConsolidation { get; set; }

        /// <summary>
        /// The same four limits for the data-warehouse area; no method in this class reads them.
        /// </summary>
        public int UserLimitsAdminDataWarehouse { get; set; }

        public int UserLimitsManagerDataWarehouse { get; set; }

        public int UserLimitsAnalystDataWarehouse { get; set; }

        public int UserLimitsPlannerDataWarehouse { get; set; }

        public string CryptographyKey { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize the class;
        /// everything keeps its default value until the serializer sets the public properties.
        /// </summary>
        public LicenseVO()
        {
        }

        /// <summary>
        /// Copies all 28 arguments one to one, some into fields and some through properties, which
        /// is equivalent here because every setter only stores the value.
        /// </summary>
        public LicenseVO(string name, string company, LicenseType type, string licenseVersion, DateTime deadline, string signature, int usersLicense, int usersLicenseConsolidation, int usersLicenseDataWarehouse, Boolean excel, LicenseType excelType, DateTime excelDeadline, Boolean monitor, LicenseType monitorType, DateTime monitorDeadline,
            int userLimitsAdmin, int userLimitsManager, int userLimitsAnalyst, int userLimitsPlanner, int userLimitsAdminConsolidation, int userLimitsManagerConsolidation, int userLimitsAnalystConsolidation, int userLimitsPlannerConsolidation,
            int userLimitsAdminDataWarehouse, int userLimitsManagerDataWarehouse, int userLimitsAnalystDataWarehouse, int userLimitsPlannerDataWarehouse, string cryptographyKey)
        {
            this.name = name;
            this.company = company;
            this.type = type;
            this.LicenseVersion = licenseVersion;
            this.deadline = deadline;
            this.signature = signature;
            this.usersLicense = usersLicense;
            this.UsersLicenseConsolidation = usersLicenseConsolidation;
            this.UsersLicenseDataWarehouse = usersLicenseDataWarehouse;
            this.excel = excel;
            this.excelType = excelType;
            this.excelDeadline = excelDeadline;
            this.monitor = monitor;
            this.monitorType = monitorType;
            this.monitorDeadline = monitorDeadline;
            this.UserLimitsAdmin = userLimitsAdmin;
            this.UserLimitsManager = userLimitsManager;
            this.UserLimitsAnalyst = userLimitsAnalyst;
            this.UserLimitsPlanner = userLimitsPlanner;
            this.UserLimitsAdminConsolidation = userLimitsAdminConsolidation;
            this.UserLimitsManagerConsolidation = userLimitsManagerConsolidation;
            this.UserLimitsAnalystConsolidation = userLimitsAnalystConsolidation;
            this.UserLimitsPlannerConsolidation = userLimitsPlannerConsolidation;
            this.UserLimitsAdminDataWarehouse = userLimitsAdminDataWarehouse;
            this.UserLimitsManagerDataWarehouse = userLimitsManagerDataWarehouse;
            this.UserLimitsAnalystDataWarehouse = userLimitsAnalystDataWarehouse;
            this.UserLimitsPlannerDataWarehouse = userLimitsPlannerDataWarehouse;
            this.CryptographyKey = cryptographyKey;
        }

        /// <summary>
        /// Finds a profile that can take one more user; userLimits maps each profile to its current
        /// user count, and a missing key counts as none in use. Profiles are tried in the order
        /// Planner, Analyst, Manager, Admin, and the first with a free seat wins. Example:
        /// UserLimitsPlanner 5 with 5 planners fails, since 5 &gt;= 6 is false; then
        /// UserLimitsAnalyst 2 with no Analyst key returns Analyst.
        /// </summary>
        public Boolean HasAvaliableUserLicense(Dictionary<UserProfileType, int> userLimits, out UserProfileType profile)
        {
            // Set before any test so the out parameter holds None whenever the method returns
            // false.
            profile = UserProfileType.None;
            // A limit of zero or below skips the profile without a lookup, so while every limit is
            // non-positive userLimits is never read and the method returns false.
            if (this.UserLimitsPlanner > 0)
            {
                if (userLimits.ContainsKey(UserProfileType.Planner))
                {
                    // limit >= used + 1 is the same test as used < limit, so it passes when at
                    // least one seat is still free.
                    if(this.UserLimitsPlanner >= userLimits[UserProfileType.Planner] + 1)
                    {
                        profile = UserProfileType.Planner;
                        return true;
                    }
                }
                else
                {
                    // No Planner entry means nobody holds that profile yet, and the limit is
                    // already known to be positive, so a seat is free.
                    profile = UserProfileType.Planner;
                    return true;
                }
            }
            // Reached only when Planner is unlicensed or full; the Analyst, Manager and Admin
            // blocks repeat the same test with their own limits.
            if (this.UserLimitsAnalyst > 0)
            {
                if (userLimits.ContainsKey(UserProfileType.Analyst))
                {
                    if(this.UserLimitsAnalyst >= userLimits[UserProfileType.Analyst] + 1)
                    {
                        profile = UserProfileType.Analyst;
                        return true;
                    }
                }
                else
                {
                    profile = UserProfileType.Analyst;
                    return true;
                }
            }
            if (this.UserLimitsManager > 0)
            {
                if (userLimits.ContainsKey(UserProfileType.Manager))
                {
                    if(this.UserLimitsManager >= userLimits[UserProfileType.Manager] + 1)
                    {
                        profile = UserProfileType.Manager;
                        return true;
                    }
                }
                else
                {
                    profile = UserProfileType.Manager;
                    return true;
                }
            }
            if (this.UserLimitsAdmin > 0)
            {
                if (userLimits.ContainsKey(UserProfileType.Admin))
                {
                    if(this.UserLimitsAdmin >= userLimits[UserProfileType.Admin] + 1)
                    {
                        profile = UserProfileType.Admin;
                        return true;
                    }
                }
                else
                {
                    profile = UserProfileType.Admin;
                    return true;
                }
            }
            // Every profile is either unlicensed or full.
            return false;
        }

        /// <summary>
        /// Validates a whole set of user counts against the base limits, key by key in the
        /// dictionary's enumeration order; the first count above its limit stops with false and a
        /// localized message. An empty dictionary passes. Example: Manager 3 against
        /// UserLimitsManager 2 fails since 3 &gt; 2, while Manager 2 passes because equality is
        /// allowed.
        /// </summary>
        public Boolean IsUserLimitsCorrect(Dictionary<UserProfileType, int> userLimits, out string errorMessage)
        {            
            foreach (UserProfileType profile in userLimits.Keys)
            {
                // Only the four licensed profiles have limits; any other key, including None,
                // falls to the default case and fails.
                switch (profile)
                {
                    case UserProfileType.Admin:
                        if (userLimits[profile] > this.UserLimitsAdmin)
                        {
                            // Passes the count in use, the profile name and the license limit as
                            // format arguments in that order.
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsAdmin);
                            return false;
                        }
                        break;
                    case UserProfileType.Manager:
                        if (userLimits[profile] > this.UserLimitsManager)
                        {
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsManager);
                            return false;
                        }
                        break;
                    case UserProfileType.Analyst:
                        if (userLimits[profile] > this.UserLimitsAnalyst)
                        {
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsAnalyst);
                            return false;
                        }
                        break;
                    case UserProfileType.Planner:
                        if (userLimits[profile] > this.UserLimitsPlanner)
                        {
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsPlanner);
                            return false;
                        }
                        break;
                    default:
                        // Uses a different resource text, with only the profile name as argument.
                        errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisProfile"), profile.ToString());
                        return false;
                }
            }
            // The out parameter must be assigned on every path, so success reports an empty string
            // rather than null.
            errorMessage = "";
            return true;
        }
        /// <summary>
        /// Mirrors HasAvaliableUserLicense for the consolidation area: same Planner, Analyst,
        /// Manager, Admin order and same free-seat test, but against the Consolidation limits and
        /// UserProfileConsolidationType keys.
        /// </summary>
        public Boolean HasAvaliableConsolidationUserLicense(Dictionary<UserProfileConsolidationType, int> userLimits, out UserProfileConsolidationType profile)
        {
            profile = UserProfileConsolidationType.None;
            if (this.UserLimitsPlannerConsolidation > 0)
            {
                if (userLimits.ContainsKey(UserProfileConsolidationType.Planner))
                {
                    if (this.UserLimitsPlannerConsolidation >= userLimits[UserProfileConsolidationType.Planner] + 1)
                    {
                        profile = UserProfileConsolidationType.Planner;
                        return true;
                    }
                }
                else
                {
                    profile = UserProfileConsolidationType.Planner;
                    return true;
                }
            }
            if (this.UserLimitsAnalystConsolidation > 0)
            {
                if (userLimits.ContainsKey(UserProfileConsolidationType.Analyst))
                {
                    if (this.UserLimitsAnalystConsolidation >= userLimits[UserProfileConsolidationType.Analyst] + 1)
                    {
                        profile = UserProfileConsolidationType.Analyst;
                        return true;
                    }
                }
                else
                {
                    profile = UserProfileConsolidationType.Analyst;
                    return true;
                }
            }
            if (this.UserLimitsManagerConsolidation > 0)
            {
                if (userLimits.ContainsKey(UserProfileConsolidationType.Manager))
                {
                    if (this.UserLimitsManagerConsolidation >= userLimits[UserProfileConsolidationType.Manager] + 1)
                    {
                        profile = UserProfileConsolidationType.Manager;
                        return true;
                    }
                }
                else
                {
                    profile = UserProfileConsolidationType.Manager;
                    return true;
                }
            }
            if (this.UserLimitsAdminConsolidation > 0)
            {
                if (userLimits.ContainsKey(UserProfileConsolidationType.Admin))
                {
                    if (this.UserLimitsAdminConsolidation >= userLimits[UserProfileConsolidationType.Admin] + 1)
                    {
                        profile = UserProfileConsolidationType.Admin;
                        return true;
                    }
                }
                else
                {
                    profile = UserProfileConsolidationType.Admin;
                    return true;
                }
            }
            // No consolidation profile has a free seat, so profile stays None.
            return false;
        }

        /// <summary>
        /// Mirrors IsUserLimitsCorrect for the consolidation area, comparing each count with its
        /// Consolidation limit and rejecting any other profile, such as None, through the default
        /// case.
        /// </summary>
        public Boolean IsConsolidationUserLimitsCorrect(Dictionary<UserProfileConsolidationType, int> userLimits, out string errorMessage)
        {
            foreach (UserProfileConsolidationType profile in userLimits.Keys)
            {
                switch (profile)
                {
                    case UserProfileConsolidationType.Admin:
                        if (userLimits[profile] > this.UserLimitsAdminConsolidation)
                        {
                            // Reuses the base-area resource text, with the consolidation limit as
                            // the third argument.
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsAdminConsolidation);
                            return false;
                        }
                        break;
                    case UserProfileConsolidationType.Manager:
                        if (userLimits[profile] > this.UserLimitsManagerConsolidation)
                        {
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsManagerConsolidation);
                            return false;
                        }
                        break;
                    case UserProfileConsolidationType.Analyst:
                        if (userLimits[profile] > this.UserLimitsAnalystConsolidation)
                        {
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsAnalystConsolidation);
                            return false;
                        }
                        break;
                    case UserProfileConsolidationType.Planner:
                        if (userLimits[profile] > this.UserLimitsPlannerConsolidation)
                        {
                            errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisNumberOfUserForThisProfile"), userLimits[profile], profile.ToString(), this.UserLimitsPlannerConsolidation);
                            return false;
                        }
                        break;
                    default:
                        errorMessage = string.Format(Torvadex.Resources.Message.getText("LicenseDoNotAllowThisProfile"), profile.ToString());
                        return false;
                }
            }
            // Empty message on success, as in the base-area check.
            errorMessage = "";
            return true;
        }        
    }    
}
