using Torvadex.Torvadex.VO.Administration;
using Xunit;

namespace MelveRo.Tests.VO;

public class AdministrationTests
{
    [Fact]
    public void V48_CalendarSerializesEventsWithLinks()
    {
        var calendar = new CalendarVO();
        calendar.Tasks.Add(new CalendarTaskVO("Close month", "Agenda\nsee docs https://example.com/a end")
        {
            OrganizerName = "Ana",
            OrganizerEmail = "ana@example.com",
            StartDate = new DateTime(2026, 3, 1, 12, 0, 0, DateTimeKind.Utc),
            EndDate = new DateTime(2026, 3, 1, 13, 30, 0, DateTimeKind.Utc),
        });

        var text = calendar.SerializeICalendar();

        Assert.StartsWith("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nBEGIN:VEVENT\r\nDTSTART:20260301T120000Z\r\nDTEND:20260301T133000Z\r\nUID:", text);
        Assert.EndsWith("\r\nEND:VEVENT\r\nEND:VCALENDAR", text);
        Assert.Contains("\r\nSUMMARY:Close month\r\nDESCRIPTION:Agenda\\nsee docs https://example.com/a end\r\nORGANIZER;CN=Ana:mailto:ana@example.com\r\n", text);
        Assert.Contains("\r\nX-ALT-DESC;FMTTYPE=text/html:<font face='Calibri'>Agenda </font><br><font face='Calibri'>see </font><a href='https://example.com/a'><font face='Calibri'>docs</font></a><font face='Calibri'> end </font><br>\r\n", text);
    }
}
