/*
 * Builds an iCalendar text from a list of tasks, where each CalendarTaskVO carries a summary, a
 * description, an organizer and start and end times. SerializeICalendar writes one VEVENT per
 * task. It first passes each task's description through CreateHTMLEventDescription, which returns
 * an HTML rendering for X-ALT-DESC and, through its out parameter, a plain copy with newlines
 * written as the two characters \n for DESCRIPTION. Tasks starts as an empty list, so a calendar
 * serialized before tasks are added holds only the VCALENDAR header and footer.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Linq;
using System.Collections.Generic;


namespace Torvadex.Torvadex.VO.Administration
{
    public class CalendarTaskVO
    {
        public string Summary { get; set; }
        public string Description { get; set; }
        public string OrganizerName { get; set; }
        public string OrganizerEmail { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public CalendarTaskVO()
        {
        }

        public CalendarTaskVO(string summary, string description)
        {
            this.Summary = summary;
            this.Description = description;
        }
    }

    public class CalendarVO
    {
        public List<CalendarTaskVO> Tasks { get; set; }

        public CalendarVO()
        {
            this.Tasks = new List<CalendarTaskVO>();
        }

        #region Serialize iCalendar

        public string SerializeICalendar()
        {
            // T and Z are not .NET format specifiers, so they are copied literally, and the times
            // are converted to UTC first so the Z suffix holds; 14:05:09 UTC ends as ...T140509Z.
            var calendarDateTimeFormat = "yyyyMMddTHHmmssZ";

            var e = new StringBuilder();

            e.AppendLine("BEGIN:VCALENDAR");

            e.AppendLine("VERSION:2.0");

            foreach (CalendarTaskVO task in this.Tasks)
            {
                string taskDescription;
                // task.Description must not be null, because the helper calls Replace on it.
                var taskDescriptionHTML = this.CreateHTMLEventDescription(task.Description, out taskDescription); //Defines if it's a HTML Event and replaces line-break characters

                e.AppendLine("BEGIN:VEVENT");

                e.AppendLine(string.Format("DTSTART:{0}", task.StartDate.ToUniversalTime().ToString(calendarDateTimeFormat)));
                e.AppendLine(string.Format("DTEND:{0}", task.EndDate.ToUniversalTime().ToString(calendarDateTimeFormat)));
                // A new GUID is drawn on every call, so serializing the same tasks twice gives
                // events with different UIDs.
                e.AppendLine(string.Format("UID:{0}", Guid.NewGuid().ToString()));
                // DTSTAMP records the moment of serialization, not any field of the task.
                e.AppendLine(string.Format("DTSTAMP:{0}", DateTime.Now.ToUniversalTime().ToString(calendarDateTimeFormat)));
                e.AppendLine(string.Format("SUMMARY:{0}", task.Summary));
                e.AppendLine(string.Format("DESCRIPTION:{0}", taskDescription));

                e.AppendLine(string.Format("ORGANIZER;CN={0}:mailto:{1}", task.OrganizerName, task.OrganizerEmail));
                e.AppendLine(string.Format("X-ALT-DESC;FMTTYPE=text/html:{0}", taskDescriptionHTML));

                e.AppendLine("END:VEVENT");
            }

            e.AppendLine("END:VCALENDAR");

            // AppendLine ends lines with the platform newline; iCalendar lines end with CRLF.
            string serializedICalendar = e.ToString().Replace(Environment.NewLine, "\r\n");

            // Drops the CRLF that the last AppendLine left, so the text ends right after
            // END:VCALENDAR.
            if (serializedICalendar.EndsWith("\r\n"))
            {
                serializedICalendar = serializedICalendar.Substring(0, serializedICalendar.Length - 2);
            }

            return serializedICalendar;
        }

        private string CreateHTMLEventDescription(string taskDescription, out string description)
        {
            description = taskDescription.Replace("\n", "\\n");
            var descriptionHTML = taskDescription.Replace("\n", "<br>");

            var regexUrl = new Regex(@"\b(?:https?://|www\.)\S+\b", RegexOptions.IgnoreCase);

            var builder = new StringBuilder();
            var builderHTML = new StringBuilder();

            foreach (var taskDescriptionHTMLline in descriptionHTML.Split(new string[] { "<br>" }, StringSplitOptions.None))
            {
                var taskDescriptionHTMLLineWords = taskDescriptionHTMLline.Split(' ').ToList();
                taskDescriptionHTMLLineWords.RemoveAll(s => string.IsNullOrEmpty(s));

                // Index of the URL word already used as an href, so it is not written again as
                // plain text; it resets for every line.
                int? pularIndex = null;

                for (int i = 0; i < taskDescriptionHTMLLineWords.Count; i++)
                {
                    //DESCRIPTION CONTAINS LINK
                    if (i < taskDescriptionHTMLLineWords.Count - 1 && regexUrl.IsMatch(taskDescriptionHTMLLineWords[i + 1]))
                    {
                        if (builder.Length > 0)
                        {
                            builderHTML.AppendFormat("<font face='Calibri'>{0}</font>", builder.ToString());
                            builder = new StringBuilder();
                        }
                        builderHTML.AppendFormat("<a href='{0}'><font face='Calibri'>{1}</font></a>", WebUtility.HtmlEncode(taskDescriptionHTMLLineWords[i + 1]), WebUtility.HtmlEncode(taskDescriptionHTMLLineWords[i]));
                        pularIndex = i + 1;
                        continue;
                    }
                    //WORD IS NOT "URL"
                    else if (i != pularIndex && i != pularIndex - 1)
                    {
                        builder.AppendFormat("{0} ", WebUtility.HtmlEncode(taskDescriptionHTMLLineWords[i]));
                    }
                }

                if (builder.Length > 0)
                {
                    // Adds a space when text follows a link, since the anchor's text carries no
                    // trailing space.
                    var espacoANTES = builderHTML.ToString().EndsWith("</a>") ? " " : string.Empty;

                    builderHTML.AppendFormat("<font face='Calibri'>{0}{1}</font>", espacoANTES, builder.ToString());
                    builder = new StringBuilder();
                }

                // Every line, empty ones included, ends with <br>, so the HTML always ends in a
                // break.
                builderHTML.Append("<br>");
            }

            return builderHTML.ToString();
        }
        #endregion
    }
}
