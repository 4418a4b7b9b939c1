/*
 * Calendar systems a time dimension can use, with fixed numbers 0 to 4.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum CalendarType {
    Gregorian = 0,
    Fiscal = 1,
    Manufacturing = 2,
    Retail = 3,
    ISO8601 = 4
  }
}
