/*
 * Holds one configuration parameter as a code string plus a value string, and lists the known
 * parameter names in two enums whose member names serve as those codes. The value lives in the
 * field named description: HasValue tests it for emptiness, and the two validation methods read it
 * as a folder path or a web address. Both validation methods match the code with an ordinal
 * comparison against an enum member's ToString(), so a stored code must spell the member name
 * exactly, with the same case. The class is marked for both binary and data-contract
 * serialization, and its two private fields are the data members.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO
{
    [Serializable]
    [DataContract]
    public class ParameterVO
    {
        #region global parameters configurations

        /// <summary>
        /// The validation methods compare member names, not numeric values, against the code.
        /// Renaming ExcelLoadPath, ExportAndImportTMPPath, MicroStrategyUrl,
        /// ReportServicesURLString or MobileReportURL therefore changes which stored codes get
        /// checked. The numbers behind the members follow declaration order, so inserting a member
        /// shifts every later value.
        /// </summary>
        public enum GlobalParameters
        {
            attributeDescriptionDataType,
            attributeSelectionDataType,
            daysBeforeDeadlineWorkflow,
            emailSender,
            emailSmtp,
            emailSmtpPort,
            emailSmtpSSL,
            emailSmtpUser,
            emailSmtpPassword,
            emailSubjectTag,
            emailTemplate,
            loadParameter_FieldMonth,
            loadParameter_FieldYear,
            loadParameter_JobName,
            loadParameter_TableName,
            loginRegularExpression,
            loginRegularExpressionMessage,
            passwordExpirationTime,
            proxyHost,
            proxyPort,
            proxyUser,
            proxyPassword,
            proxyDomain,
            reportingServicesCache,
            reportingServicesCacheLifeTime,
            reportingServicesCacheLog,
            EnableSAPIntegration,
            SAPUser,
            SAPUserPassword,
            EnableActiveDirectoryLogin,
            ActiveDirectoryServer,
            ActiveDirectoryTorvadexGroup,
            /// <summary>
            /// One of the three web-address parameters that IsInvalidWebAddress requires to end in
            /// a forward slash.
            /// </summary>
            ReportServicesURLString,
            NotApplicableDimensionCode,
            NotApplicableDimensionDescription,
            UserControlHeaderStandard,
            UserControlHeaderSAP,
            UserControlHeaderGesMed,
            UserControlHeaderMicroStrategy,
            UserControlHeaderMicroStrategy9,
            UserControlHeaderQlikView,
            /// <summary>
            /// Second of the three web-address parameters checked for a trailing slash.
            /// </summary>
            MicroStrategyUrl,
            MicroStrategyPort,
            MicroStrategyServer,
            MicroStrategyScenarioAttribute,
            MicroStrategyProject,
            MicroStrategyPath,
            MicroStrategyIntegration,
            /// <summary>
            /// Checked by IsInvalidDirectoryPath, which wants its value to end in a backslash.
            /// </summary>
            ExcelLoadPath,
            EnableFormCache,
            MaximunMemberName,
            NoteDocumentMaximumSize,
            IntegrateUsingWebTorvadexServices,
            SecurityAuditTrail,
            EnableSingleSignOn,
            /// <summary>
            /// The other folder parameter checked by IsInvalidDirectoryPath for a trailing
            /// backslash.
            /// </summary>
            ExportAndImportTMPPath,
            SortFormulasInSync,
            MaximumFormulasIteration,
            VisualStudioVersion,
            MaximumRowsInDataLoadPreview,
            TotalRowsToCommitInDataLoadFact,
            WorkflowWarningDays,
            WorkflowProblemDays,
            LastUpdateBuildNumber,
            ReportBuilderURL,
            EnableLogs,
            UpdateStatisticsRowsChange,
            SaveSDPLogInEventViewer,
            IndexReorganize,
            IndexRebuild,
            DatabaseJobsVIEW,
            DataFormMaximumUploadFileName,
            MergeFact,
            DimensionShare,
            BuildNumber,
            WorkflowSendEmail,
            MicrostrategyIntegrationProcedures,
            Integration,
            MicroStrategyDefaultTheme,
            DisableCompatibilityMode,
            MicroStrategyLanguage,
            DelayedDurability,
            CalculusFloat,
            JournalConsidersAccountType,
            /// <summary>
            /// Third web-address parameter checked by IsInvalidWebAddress.
            /// </summary>
            MobileReportURL,
            ReportingServicesDataSource,
            ReportingServicesDataSourcePath,
            ReportingServicesDataSourceName,
            ReportingServicesDataSetPath,
            ReportingServicesDataSetName,
            Debug,
            ServiceProviderAuthenticationType,
            ServiceProviderAuthenticationUrlLogin,
            ServiceProviderAuthenticationUrlLogout,
            ServiceProviderAuthenticationCertificate,
            WorkflowEmulation,
            Minify,
            AutoSyncMobileReports,
            CompressXMLCube,
            CompressXMLDimension,
            CardinalityEstimation70,
            ImagesCheck,
            OperationsMinimallyLogged,
            SerializationFastJson,
            FactUpdateTableInMemory,
            FactUpdateDeleteAsUpdate,
            FactUpdateIntermediateTable,
            FactUpdateInsertAndDeleteInIntermediateTable,
            FormulaDependencyCheckDescendants,
            ApplyFilterMemberCalculatedInDimensionRelationship,
            MelveRoIntegration,
            PowerBIIntegration,
            PowerBIUser,
            PowerBIPassword,
            PowerBIURLAuthority,
            PowerBIURLResource,
            PowerBIClientID,
            PowerBIURLApi,
            PowerBIGroupId,
            MelveRoUrl,
            PowerBIUseRLS,
            MicroStrategyADIntegration,
            MicroStrategyCommandManagerPassword,
            MicroStrategyCommandManagerPath,
            MicroStrategyCommandManagerUser,
            MicroStrategyProjectSource,
            MicroStrategyLocalCommandManager,
            MicroStrategyScriptAndLogPath,
            PowerBIClientSecret,
            PowerBIURLADFS,
            SysUrl,
            ServiceProviderAuthenticationDomain,
            ServiceProviderAuthenticationTenantId,
            ServiceProviderAuthenticationClientId,
            ReportingServicesUser,
            ReportingServicesPassword,
            ReportingServicesAPIUrl,
            ReportingServicesSecurityMode,
            ServiceProviderAuthenticationClientSecret,
            Auth0Authority,
            Auth0ClientId,
            Auth0ClientSecret,
            AADDomain,
            AADTenantId,
            AADClientId,
            AADUrlLogin,
            AADUrlLogout,
            PowerBITenantId,
            ExecuteGroupingByScope,
            TorvadexWebFormUrl,
            TorvadexWebFormInternalUrl,
            Timezone,
            TimezoneDatabase,
            ActiveDirectoryServerUsername,
            ActiveDirectoryServerPassword,
            HeaderImage,
            LoginImage,
            NumberOfAttempts,
            LGPD,
            CustomerCode,
            PowerBIExplorerFolder,
            ReportingServicesExplorerFolder,
            FileExtensions,
            EnableUseTemporaryTableForExplorerCache,
            LogRetention,
            SessionExpirationInterval,
            PasswordHistoryCheck,
            PasswordExpirationLastLoginTime,
            PasswordReset,
            MultifactorAuthentication,
            ImageHostUrls
        }
        #endregion
        #region user application parameters configurations
        /// <summary>
        /// Shares many member names with GlobalParameters. Because the validation methods compare
        /// plain strings, an ApplicationParameters code with the same name, such as
        /// MicroStrategyUrl, is validated just like the global one. Members such as
        /// defaultAppTheme, UserListCacheValid and MaximumFormCellsToFocusJS appear only here.
        /// </summary>
        public enum ApplicationParameters
        {
            emailSender,
            emailSmtp,
            applicationStatisticTimeSpanUpdate,
            MicroStrategyProject,
            MicroStrategyPath,
            MicroStrategyIntegration,
            ActiveDirectoryTorvadexGroup,
            EnableFormCache,
            SortFormulasInSync,
            MaximumFormulasIteration,
            UserListCacheValid,
            WorkflowWarningDays,
            WorkflowProblemDays,
            defaultAppTheme,
            UpdateStatisticsRowsChange,
            IndexReorganize,
            IndexRebuild,
            MergeFact,
            DimensionShare,
            WorkflowSendEmail,
            MicrostrategyIntegrationProcedures,
            Integration,
            MicroStrategyLanguage,
            CalculusFloat,
            MaximumFormCellsToFocusJS,
            ReportingServicesDataSource,
            ReportingServicesDataSourcePath,
            ReportingServicesDataSourceName,
            ReportingServicesDataSetPath,
            ReportingServicesDataSetName,
            AutoSyncMobileReports,
            CompressXMLCube,
            CompressXMLDimension,
            CardinalityEstimation70,
            OperationsMinimallyLogged,
            FactUpdateTableInMemory,
            FactUpdateDeleteAsUpdate,
            FactUpdateIntermediateTable,
            FactUpdateInsertAndDeleteInIntermediateTable,
            FormulaDependencyCheckDescendants,
            ApplyFilterMemberCalculatedInDimensionRelationship,
            MicroStrategyLocalCommandManager,
            MicroStrategyServer,
            MicroStrategyUrl,
            MaximunMemberName,
            ExecuteGroupingByScope
        }
        #endregion
        #region global parameters

        /// <summary>
        /// Holds the parameter name as text and is expected to equal a member name of the enums
        /// above. It is serialized as a data member even though the field is private.
        /// </summary>
        [DataMember]
        //Global parameter's code
        private string code;

        /// <summary>
        /// Despite its name, this field carries the parameter's value; HasValue and both validation
        /// methods read it.
        /// </summary>
        [DataMember]
        //Global parameter's description
        private string description;

        /// <summary>
        /// Excluded from XML serialization because it is derived from description rather than
        /// stored.
        /// </summary>
        [XmlIgnore]
        public bool HasValue
        {
            get
            {
                // Null and the empty string both count as no value, so a parameter set to ""
                // reports false.
                return !string.IsNullOrEmpty(this.description);
            }
        }
        #endregion
        //Empty class constructor
        public ParameterVO()
        {
        }

        //Class constructor
        /// <param name="code">Global parameter's code</param>
        /// <param name="description">Global parameter's description</param>
        public ParameterVO(string code, string description)
        {
            // Nothing is validated here. A null code or null value is stored as given and later
            // makes both validation methods return false.
            this.code = code;
            this.description = description;
        }

        #region getters
        /// <returns>Global parameter's code</returns>
        public string getCode()
        {
            return code;
        }

        /// <returns>Global parameter's description</returns>
        public string getDescription()
        {
            return description;
        }

        #endregion
        #region setters
        /// <param name="code">Global parameter's code</param>
        public void setCode(string code)
        {
            this.code = code;
        }

        /// <param name="description">Global parameter's description</param>
        public void setDescription(string description)
        {
            this.description = description;
        }
        #endregion

        /// <summary>
        /// Builds a new instance with the same code and value through the setters. Since .NET
        /// strings are immutable, sharing them between the two copies cannot let one copy change
        /// the other.
        /// </summary>
        public ParameterVO Clone()
        {
            ParameterVO vo = new ParameterVO();
            vo.setCode(this.getCode());
            vo.setDescription(this.getDescription());
            return vo;
        }

        /// <summary>
        /// True only for the two folder-path parameters when their value lacks a trailing
        /// backslash. Example: "C:\Load" under ExcelLoadPath gives true, while "C:\Load\" gives
        /// false. A null description gives false.
        /// </summary>
        public bool IsInvalidDirectoryPath()
        {
            // An empty description is not caught here: under ExcelLoadPath, "" is not null and
            // does not end in a backslash, so the method returns true. IsInvalidWebAddress, by
            // contrast, treats an empty value as valid.
            if (this.description == null || this.description.EndsWith("\\"))
                return false;
            // This is an ordinal, case-sensitive string comparison, so a code stored as
            // "excelLoadPath" falls through to false.
            if (this.code == GlobalParameters.ExcelLoadPath.ToString())
                return true;
            if (this.code == GlobalParameters.ExportAndImportTMPPath.ToString())
                return true;
            return false;
        }

        /// <summary>
        /// Returns true only when the code names one of three web-address parameters and its
        /// non-empty value does not end in a forward slash. Example: under MobileReportURL, the
        /// value "site/reports" gives true and "site/reports/" gives false. Null or "" gives false
        /// whatever the code.
        /// </summary>
        public bool IsInvalidWebAddress()
        {
            // The value checks come first, so a value that is empty or ends in a slash returns
            // false before the code is looked at.
            if (string.IsNullOrEmpty(this.description) || this.description.EndsWith("/"))
                return false;
            if (this.code == GlobalParameters.MicroStrategyUrl.ToString())
                return true;
            if (this.code == GlobalParameters.ReportServicesURLString.ToString())
                return true;
            if (this.code == GlobalParameters.MobileReportURL.ToString())
                return true;
            return false;
        }
    }

}
