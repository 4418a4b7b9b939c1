/*
 * Artifact kinds with fixed numbers 0 to 11; the list kinds such as FormsList have values of their
 * own.
 */
namespace Torvadex.Torvadex.VO {

  public enum ArtifactType {

    Form = 0,

    DataForm = 1,

    Process = 2,

    Report = 3,

    ProcessStarter = 4,

    Formula = 5,

    FormsList = 6,

    ProcessesList = 7,

    ProcessStartersList = 8,

    FormulaGroup = 9,

    FormulaGroupList = 10,

    UserArtifact = 11

  }
}
