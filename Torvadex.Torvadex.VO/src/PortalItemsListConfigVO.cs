/*
 * Holds one user's settings for a portal item list, keyed by application code, user login and list
 * type, and flattens them into pipe-separated strings. Most settings are nullable, and the two
 * string builders below treat null differently. As a result the same object can produce "false" in
 * one string and an empty field in the other.
 */
using System.Text;

namespace Torvadex.Torvadex.VO
{
    public class PortalItemsListConfigVO
    {
        public int ApplicationCode { get; set; }
        public string UserLogin { get; set; }
        public char ListType { get; set; }

        #region Item List Configs

        public bool? OrderItemsByName { get; set; }
        public bool? ShowScenarioColumn { get; set; }
        public bool? ShowEntityColumn { get; set; }
        public bool? ShowDateColumn { get; set; }
        public bool? ShowUserColumn { get; set; }
        public bool? ShowTaskColumn { get; set; }
        public bool? ShowScenarioDropDown { get; set; }
        public int? SelectedScenario { get; set; }
        public bool? ShowOnlyDefaultScenario { get; set; }
        public int? NumberOfItemsToShow { get; set; }
        public bool? ShowItemsFromAllApplications { get; set; }
        public bool? ShowApplicationColumn { get; set; }
        public int ScenarioColumnSize { get; set; }
        public int EntityColumnSize { get; set; }
        public int ApplicationColumnSize { get; set; }

        /// <summary>
        /// Produces seven fields in a fixed order, where null flags become lowercase "false" and a
        /// null NumberOfItemsToShow becomes an empty field. Example: 10 items,
        /// ShowItemsFromAllApplications true and everything else null give
        /// "10|true|false|false|false|false|false".
        /// </summary>
        public string NotesItemsListItemConfig
        {
            get
            {
                StringBuilder result = new StringBuilder();
                result.AppendFormat("{0}|{1}|{2}|{3}|", NumberOfItemsToShow, (ShowItemsFromAllApplications ?? false) ? "true" : "false", (ShowApplicationColumn ?? false) ? "true" : "false", (ShowEntityColumn ?? false) ? "true" : "false");
                result.AppendFormat("{0}|{1}|{2}", (ShowDateColumn ?? false) ? "true" : "false", (ShowUserColumn ?? false) ? "true" : "false", (ShowTaskColumn ?? false) ? "true" : "false");

                return result.ToString();
            }
        }

        #endregion
        public PortalItemsListConfigVO() { }

        public PortalItemsListConfigVO(int applicationCode, string userLogin, char listType)
        {
            ApplicationCode = applicationCode;
            UserLogin = userLogin;
            ListType = listType;
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            // These nullable values are formatted directly, so true prints as "True" and null as
            // an empty field, while ShowApplicationColumn and ShowItemsFromAllApplications are
            // forced to lowercase. Example: 5, true, null, false, 3, null, then true and sizes
            // 100, 80, 60 give "5|True||False|3|false|true|100|80|60".
            result.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|", NumberOfItemsToShow, ShowScenarioColumn, ShowEntityColumn, OrderItemsByName, SelectedScenario, (ShowApplicationColumn ?? false) ? "true" : "false");
            result.AppendFormat("{0}|{1}|{2}|{3}", (ShowItemsFromAllApplications ?? false) ? "true" : "false", ScenarioColumnSize, EntityColumnSize, ApplicationColumnSize);
            return result.ToString();
        }
    }
}
