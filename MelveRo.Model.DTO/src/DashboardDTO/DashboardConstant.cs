/*
 * Groups string constants into two sets. One set holds lower camel case property keys, and the
 * other holds design class keys whose values repeat their own names.
 */
namespace MelveRo.Model.DTO.DashboardDTO
{
    public static class DashboardConstant
    {

        #region Properties

        /// <summary>
        /// Being const, these values are compiled into every assembly that reads them, so changing
        /// one requires rebuilding those assemblies.
        /// </summary>
        public const string PROPERTY_SELECTION = "selection";
        public const string PROPERTY_SELECTION_DATAKEY = "selectionDataKey";
        public const string PROPERTY_SELECTION_DATAFIELD = "selectionDataField";
        public const string PROPERTY_SELECTION_CLASS = "selectionClass";
        public const string PROPERTY_ADVANCED = "advanced";
        public const string PROPERTY_CREATED = "created";

        #endregion

        #region Class Style

        public const string PROPERTY_DESIGN_PART_CLASS = "PROPERTY_DESIGN_PART_CLASS";
        public const string PROPERTY_DESIGN_ROW_CLASS = "PROPERTY_DESIGN_ROW_CLASS";
        public const string PROPERTY_DESIGN_COLUMN_CLASS = "PROPERTY_DESIGN_COLUMN_CLASS";
        public const string PROPERTY_DESIGN_ACTION_DELETE = "PROPERTY_DESIGN_ACTION_DELETE";

        #endregion
    }
}
