/*
 * Holds the calendar settings of a time dimension together with the list of time periods it uses.
 * The class is marked both Serializable and DataContract, and every field carries DataMember, so
 * either serializer can persist it. Clone builds a separate copy in which each period is cloned as
 * well, so editing the copy's periods leaves the source intact. ContainsTimePeriodType scans the
 * same list to answer whether a period type is configured.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Administration {
  /// <summary>
  /// <para>Value object that holds the calendar definition of a time
  /// dimension and its time periods.</para>
  /// </summary>
  [Serializable]
  [global::System.Runtime.Serialization.DataContract]
  public class TimeDimensionDetailVO {
    /// <summary>
    /// DataMember on a private field still serializes it, and by default under the field's own
    /// name, so renaming a field changes the stored member name.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember]
    private DateTime firstCalendarDay;

    [global::System.Runtime.Serialization.DataMember]
    private DateTime lastCalendarDay;

    [global::System.Runtime.Serialization.DataMember]
    private DayOfWeek firstDayOfTheWeek;

    [global::System.Runtime.Serialization.DataMember]
    private CalendarType calendarType;

    /// <summary>
    /// The start day, week and month setters store any int, with no range check.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember]
    private int calendarStartDay;

    [global::System.Runtime.Serialization.DataMember]
    private int calendarStartWeek;

    [global::System.Runtime.Serialization.DataMember]
    private int calendarStartMonth;

    [global::System.Runtime.Serialization.DataMember]
    private bool calendarNamingConventionPlusOne;

    [global::System.Runtime.Serialization.DataMember]
    private WeekByMonthPatternType calendarWeekByMonthPattern;

    [global::System.Runtime.Serialization.DataMember]
    private int calendarQuarterWithExtraPeriods;

    /// <summary>
    /// Clone and ContainsTimePeriodType both enumerate this list, so it must be non-null when they
    /// run. The constructor starts it empty, but the setter accepts any value.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember]
    private List<TimePeriodVO> timePeriods;

    [global::System.Runtime.Serialization.DataMember]
    private bool useMonthlyDays;

    public DateTime FirstCalendarDay {

      get {
        return firstCalendarDay;
      }

      set {
        firstCalendarDay = value;
      }
    }

    public DateTime LastCalendarDay {

      get {
        return lastCalendarDay;
      }

      set {
        lastCalendarDay = value;
      }
    }

    public DayOfWeek FirstDayOfTheWeek {

      get {
        return firstDayOfTheWeek;
      }

      set {
        firstDayOfTheWeek = value;
      }
    }

    public CalendarType CalendarType {

      get {
        return calendarType;
      }

      set {
        calendarType = value;
      }
    }

    public int CalendarStartDay {

      get {
        return calendarStartDay;
      }

      set {
        calendarStartDay = value;
      }
    }

    public int CalendarStartWeek {

      get {
        return calendarStartWeek;
      }

      set {
        calendarStartWeek = value;
      }
    }

    public int CalendarStartMonth {

      get {
        return calendarStartMonth;
      }

      set {
        calendarStartMonth = value;
      }
    }

    public bool CalendarNamingConventionPlusOne {

      get {
        return calendarNamingConventionPlusOne;
      }

      set {
        calendarNamingConventionPlusOne = value;
      }
    }

    public WeekByMonthPatternType CalendarWeekByMonthPattern {

      get {
        return calendarWeekByMonthPattern;
      }

      set {
        calendarWeekByMonthPattern = value;
      }
    }

    public int CalendarQuarterWithExtraPeriods {

      get {
        return calendarQuarterWithExtraPeriods;
      }

      set {
        calendarQuarterWithExtraPeriods = value;
      }
    }

    public List<TimePeriodVO> TimePeriods {

      get {
        return timePeriods;
      }

      set {
        timePeriods = value;
      }
    }

    public bool UseMonthlyDays {

      get {
        return useMonthlyDays;
      }

      set {
        useMonthlyDays = value;
      }
    }

    /// <summary>
    /// Returns false for every instance, whatever CalendarType holds.
    /// </summary>
    public bool IsSimpleManufacturing {

      get {
        return false;
      }

    }

    /// <summary>
    /// Starting with an empty list lets Clone add periods straight into the new instance's
    /// TimePeriods.
    /// </summary>
    public TimeDimensionDetailVO() {
      this.TimePeriods = new List<TimePeriodVO>();
      this.UseMonthlyDays = false;
    }

    public TimeDimensionDetailVO Clone() {

      // The new instance already has an empty period list from its constructor. The scalar
      // settings are assigned one by one; any new field must be added here too, or the copy keeps
      // its default value.
      TimeDimensionDetailVO clone = new TimeDimensionDetailVO();
      clone.FirstCalendarDay = this.FirstCalendarDay;
      clone.LastCalendarDay = this.LastCalendarDay;
      clone.FirstDayOfTheWeek = this.FirstDayOfTheWeek;
      clone.CalendarType = this.CalendarType;
      clone.CalendarStartDay = this.CalendarStartDay;
      clone.CalendarStartWeek = this.CalendarStartWeek;
      clone.CalendarStartMonth = this.CalendarStartMonth;
      clone.CalendarNamingConventionPlusOne = this.CalendarNamingConventionPlusOne;
      clone.CalendarWeekByMonthPattern = this.CalendarWeekByMonthPattern;
      clone.CalendarQuarterWithExtraPeriods = this.CalendarQuarterWithExtraPeriods;

      // Each period is cloned rather than shared, so a change to a period in the copy does not
      // reach the source.
      foreach (TimePeriodVO timePeriod in this.TimePeriods) {
        clone.TimePeriods.Add(timePeriod.Clone());
      }

      clone.UseMonthlyDays = this.UseMonthlyDays;

      return clone;
    }

    /// <summary>
    /// Returns true at the first period whose Type matches, and false for an empty list. For
    /// example, with periods Year and Month, asking for Week returns false.
    /// </summary>
    public bool ContainsTimePeriodType(TimePeriodType timePeriodType) {

      foreach (TimePeriodVO timePeriod in this.TimePeriods) {
        if (timePeriod.Type == timePeriodType)
          return true;
      }

      return false;
    }

  }
}
