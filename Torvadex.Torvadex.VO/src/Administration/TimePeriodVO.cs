/*
 * Describes one time period by its type plus prefix and suffix text. The constructor sets both
 * strings to empty so they start non-null. Clone copies the three values into a new instance.
 * GetName turns the type into the matching label held by the given dimension.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration {
  /// <summary>
  /// <para>Value object that represents a time period. Contains the type</para>
  /// </summary>
  [Serializable]
  public class TimePeriodVO {

    private TimePeriodType type;

    private string sufix;

    private string prefix;

    public TimePeriodType Type {

      get {
        return type;
      }

      set {
        type = value;
      }
    }

    public string Sufix {

      get {
        return sufix;
      }

      set {
        sufix = value;
      }
    }

    public string Prefix {

      get {
        return prefix;
      }

      set {
        prefix = value;
      }
    }

    public TimePeriodVO() {
      this.Sufix = string.Empty;
      this.Prefix = string.Empty;
    }

    public TimePeriodVO Clone() {

      return new TimePeriodVO {
        Type = this.Type,
        Sufix = this.Sufix,
        Prefix = this.Prefix
      };
    }

    /// <summary>
    /// Only the listed types have a label; any other type yields an empty string. HalfYear reads
    /// TimeDivisionSemester and Quarter reads TimeDivisionTrimester.
    /// </summary>
    public string GetName(DimensionVO dimension) {
      switch (Type) {
        case TimePeriodType.Year:
          return dimension.TimeDivisionYear;
        case TimePeriodType.HalfYear:
          return dimension.TimeDivisionSemester;
        case TimePeriodType.Month:
          return dimension.TimeDivisionMonth;
        case TimePeriodType.Period:
          return dimension.TimeDivisionPeriod;
        case TimePeriodType.Quarter:
          return dimension.TimeDivisionTrimester;
        case TimePeriodType.Week:
          return dimension.TimeDivisionWeek;
        case TimePeriodType.Day:
          return dimension.TimeDivisionDay;
        case TimePeriodType.All:
          return dimension.TimeDivisionAll;
        default:
          return string.Empty;
      }
    }

  }
}
