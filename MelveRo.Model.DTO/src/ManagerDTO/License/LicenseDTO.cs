/*
 * License details held as plain properties: descriptive strings, per-role integer user limits with
 * matching text fields, and a parallel consolidation block of the same shape. Nothing is computed
 * here, and Expires is kept as text rather than a date.
 */
namespace MelveRo.Model.DTO.ManagerDTO.License
{
    public class LicenseDTO
    {
        public string Name { get; set; }
        public string Content { get; set; }
        public string Version { get; set; }
        public string Type { get; set; }
        public string Expires { get; set; }

        public string Author { get; set; }
        public string Company { get; set; }

        /// <summary>
        /// Each role (Admin, Manager, Analyst, Planner) has one integer limit here and one text
        /// field below. Limits read 0 when unset.
        /// </summary>
        public int UsersLicense { get; set; }
        public int UserLimitsAdmin { get; set; }
        public int UserLimitsManager { get; set; }
        public int UserLimitsAnalyst { get; set; }
        public int UserLimitsPlanner { get; set; }

        public string UserUsingAdminText { get; set; }
        public string UserUsingManagerText { get; set; }
        public string UserUsingAnalystText { get; set; }
        public string UserUsingPlannerText { get; set; }

        /// <summary>
        /// Mirrors the block above, role for role, with a Consolidation suffix.
        /// </summary>
        public int UsersLicenseConsolidation { get; set; }
        public int UserLimitsAdminConsolidation { get; set; }
        public int UserLimitsManagerConsolidation { get; set; }
        public int UserLimitsAnalystConsolidation { get; set; }
        public int UserLimitsPlannerConsolidation { get; set; }

        public string UserUsingAdminConsolidationText { get; set; }
        public string UserUsingManagerConsolidationText { get; set; }
        public string UserUsingAnalystConsolidationText { get; set; }
        public string UserUsingPlannerConsolidationText { get; set; }

        public string LicenseManegerCopy { get; set; }
    }
}
