/*
 * Forty-seven parameter names take implicit values by position, from emailSender 0 to
 * ExecuteGroupingByScope 46, so inserting or reordering members shifts later values. Members keep
 * their mixed casing, which is exactly what ToString returns and what Enum.Parse matches.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public enum ApplicationParameterType
    {

        /// <summary>
        /// Enum.Parse is case-sensitive by default, so this member only matches "emailSender" with
        /// a lowercase e.
        /// </summary>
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
        MaximunMemberName,
        MicroStrategyCommandManagerPassword,
        MicroStrategyServer,
        MicroStrategyUrl,
        /// <summary>
        /// This is the last member, so a member appended after it takes 47 and leaves existing
        /// values unchanged.
        /// </summary>
        ExecuteGroupingByScope
    }
}
