/*
 * Carries a year, semester, trimester and month through get and set methods with no validation.
 */
namespace Torvadex.Torvadex.VO.Administration {

  /// <summary>
  /// <para>Holds a series of time attribute information.</para>
  /// </summary> 
  public class TimeVO {

    private int year;

    private string semester;

    private string trimester;

    private int month;

    /// <summary>
    /// Leaves year and month at 0 and the two strings null.
    /// </summary>
    public TimeVO() {
    }

    /// <summary>
    /// Sets the fields through the setters; a month outside 1 to 12 is stored as given.
    /// </summary>
    public TimeVO(int year, string semester, string trimester, int month) {
      this.setYear(year);
      this.setSemester(semester);
      this.setTrimester(trimester);
      this.setMonth(month);
    }

    public void setYear(int year) {
      this.year = year;
    }

    public void setSemester(string semester) {
      this.semester = semester;
    }

    public void setTrimester(string trimester) {
      this.trimester = trimester;
    }

    public void setMonth(int month) {
      this.month = month;
    }

    public int getYear() {
      return this.year;
    }

    public string getSemester() {
      return semester;
    }

    public string getTrimester() {
      return this.trimester;
    }

    public int getMonth() {
      return this.month;
    }
  }
}
