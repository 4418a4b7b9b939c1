/*
 * Names the activities of publishing a cube. No value has an explicit number, so each one equals
 * its position, starting from CubeLock at 0 and ending with CubeUnlock at 15. Inserting or
 * reordering a value shifts the numbers of every later value.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum CubePublishActivityType {

    CubeLock,
    CalculateSignals,
    SynchronizeRoles,
    SynchronizeConsolidation,
    ValidateAccountMembers,
    SyncronizeFormulasDeleted,
    SynchronizeFormulas,
    SynchronizeDimension,
    SynchronizeMember,
    SynchronizeCube,
    UpdateScenariosMonthsRealized,
    InitializeScenarios,
    SyncronizeFormulasUpdated,
    SyncronizeDataTables,
    CubeIntegration,
    CubeUnlock,

  }

}
