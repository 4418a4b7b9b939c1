/*
 * Describes a holiday by date and description, with a code that starts at zero in both
 * constructors. Equals compares only the calendar day, ignoring Code, Description and the time of
 * day. Two holidays on the same day at different hours are therefore equal.
 */
using System;

namespace Torvadex.Torvadex.VO.Workflow
{
    public class HolidayVO : IEquatable<HolidayVO>
    {

        public int Code { get; set; }

        public DateTime Date { get; set; }

        public String Description { get; set; }

        public HolidayVO()
        {
            this.Code = 0;
            this.Date = DateTime.MinValue;
        }

        public HolidayVO(DateTime date, string description)
        {
            this.Code = 0;
            this.Date = date;
            this.Description = description;
        }

        public HolidayVO Clone()
        {
            return new HolidayVO() { Code = this.Code, Date = this.Date, Description = this.Description };
        }

        public bool Equals(HolidayVO other)
        {
            return ((other.Date.Day == this.Date.Day)
                && (other.Date.Month == this.Date.Month)
                && (other.Date.Year == this.Date.Year));
        }
    }

}
