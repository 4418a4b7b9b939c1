using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace MelveRo.Model.DTO.ReportDTO
{
    /// <summary>
    /// {ReportType} is enumeration
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// There is no zero member, so an unset value of this type matches no named report type.
        /// </summary>
        PowerBI               = 1,
        ReportingServices     = 2
    }

    /// <summary>
    /// The numbers are explicit, so reordering the names leaves the stored values unchanged.
    /// </summary>
    public enum ReportServerCatalogItemType
    {
        Unknown       = 0,
        Folder        = 1,
        Report        = 2,
        Resource      = 3,
        LinkedReport  = 4,
        DataSource    = 5,
        DataSet       = 6,
        Model         = 7
    }

    /// <summary>
    /// {ReportServerDataSourceType} is enumeration
    /// </summary>
    [JsonConverter(typeof(MelveRo.Model.DTO.JsonConverters.TolerantEnumConverter))]
    public enum ReportServerDataSourceType
    {
        /// <summary>
        /// The Display names differ from the member names; a UI showing the display name shows
        /// "MSSQL" and "SDP" instead of SQL and Torvadex.
        /// </summary>
        [Display(Name = "Unknown")]
        Unknown       = 0,
        [Display(Name = "MSSQL")]
        SQL           = 1,
        [Display(Name = "SDP")]
        Torvadex      = 2
    }

    /// <summary>
    /// {ReportActionType} is enumeration
    /// </summary>
    public enum ReportActionType
    {
         /// <summary>
         /// None is zero and therefore the default when no action was recorded.
         /// </summary>
         None = 0,
         Synchronized = 1,
         Added = 2,
         Removed = 3,
         Renamed = 4,
         Changed = 5,
         NotFound = 6,
         DatasetChanged = 7
    }

    public enum ReportExternalType
    {
        File                = 0,
        Url                 = 1,
        MobileReport        = 2,
        PowerBIReport       = 3,
        PowerBIEmbeddedReport = 4
    }

    public enum ReportPowerBIType
    {
        Report              = 0,
        Dashboard           = 1
    }

    /// <summary>
    /// {FinancialDisclosureStatementTemplateItemType} is enumeration
    /// </summary>
    public enum FinancialDisclosureStatementTemplateItemType : ushort
    {
        /// <summary>
        /// The ushort base limits values to 0 through 65535, and with no zero member an unset item
        /// matches no named type.
        /// </summary>
        UrlDocx             = 1,

        UrlPng              = 2,

        Param               = 3,

        CubeCell            = 4,

        Form                = 5,

        DataForm            = 6
    }
}
