/*
 * Records one action taken on an employee transfer, along with who performed it and when.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
  [Serializable]
  public class TransferEmployeeHistoryVO
  {
    public TransferEmployeeHistoryVO()
    {
      // Starts at TransferOut, the same value ActionTypeFromCode returns for an unknown code.
      Action = TransferEmployeeActionType.TransferOut;
    }

    public int Code { get; set; }
    public int TransferCode { get; set; }
    public DateTime Date { get; set; }
    public TransferEmployeeActionType Action { get; set; }
    public string Note { get; set; }
    public string UserLogin { get; set; }
    public string UserName { get; set; }
  }
}
