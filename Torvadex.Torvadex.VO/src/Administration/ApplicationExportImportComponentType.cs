/*
 * Lists the component kinds of an application export or import, with fixed numbers from 0 to 12.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum ApplicationExportImportComponentType {

    Model = 0,
    FactAndWritebackData = 1,
    Log = 2,
    Security = 3,
    AnalysisAndDashboard = 4,
    Form = 5,
    Workflow = 6,
    Report = 7,
    DataLoad = 8,
    Journal = 9,
    Process = 10,
    DataTable = 11,
    BPM = 12

  }
}
