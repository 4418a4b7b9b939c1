/*
 * Holds one scenario log entry: scenario id, user login, date, description and log type. Each
 * property reads and writes its backing field with no checks. After the empty constructor, the
 * strings are null and Date is DateTime.MinValue.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
  public class ScenarioLogVO
  {
    private string scenarioId;
    private string userLogin;
    private DateTime date;
    private string description;
    private ScenarioLogType type;

    public string ScenarioId
    {
      get { return scenarioId; }
      set { scenarioId = value; }
    }

    public string UserLogin
    {
      get { return userLogin; }
      set { userLogin = value; }
    }

    public DateTime Date
    {
      get { return date; }
      set { date = value; }
    }

    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    public ScenarioLogType Type
    {
      get { return type; }
      set { type = value; }
    }

    public ScenarioLogVO()
    { }
  }
}
