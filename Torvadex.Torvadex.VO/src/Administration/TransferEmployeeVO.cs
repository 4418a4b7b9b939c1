/*
 * Describes an employee transfer request between a source and a destination entity, with member
 * ids for the scenario, employee, start time and the other dimensions. It also holds approval data
 * and a status. Four static methods map the action and status enums to one-letter codes and back.
 * The letters A, R and C appear in both sets with different meanings, so a code can only be read
 * together with its kind.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Administration
{
  [Serializable]
  public class TransferEmployeeVO
  {

    public TransferEmployeeVO()
    {
      // Both id lists start empty so callers can add to them without a null check.
      DimensionSourceMemberIds = new List<int>();
      DimensionDestinationMemberIds = new List<int>();
      // A new request starts as AwaitingApproval, which is also the fallback of
      // StatusTypeFromCode.
      Status = TransferEmployeeStatusType.AwaitingApproval;
    }

    public int Code { get; set; }
    public int ScenarioMemberId { get; set; }
    public int EmployeeMemberId { get; set; }
    public int TimeStartMemberId { get; set; }
    public int EntitySourceId { get; set; }
    public int EntityDestinationId { get; set; }
    public List<int> DimensionSourceMemberIds { get; set; }
    public List<int> DimensionDestinationMemberIds { get; set; }
    public int TaskId { get; set; }
    public string UserLogin { get; set; }
    public TransferEmployeeStatusType Status { get; set; }
    public string EmployeeMemberName { get; set; }
    public string ApproverName { get; set; }
    public string ApproverLogin { get; set; }
    public DateTime Date { get; set; }
    public string ScenarioMemberName { get; set; }

    /// <summary>
    /// Each listed action maps to its own letter, so ActionTypeFromCode reverses it; for example,
    /// Approve gives "A", and "A" gives Approve.
    /// </summary>
    public static string ActionTypeToCode(TransferEmployeeActionType status)
    {
      string result;

      switch (status)
      {
        case TransferEmployeeActionType.TransferOut:
          result = "O";   //OUt
          break;
        case TransferEmployeeActionType.Approve:
          result = "A";   // Aprove
          break;
        case TransferEmployeeActionType.Reject:
          result = "R";   // Reject
          break;
        case TransferEmployeeActionType.Cancel:
          result = "C";   // Cancel
          break;
        case TransferEmployeeActionType.Transfer:
          result = "T";   // Transfer
          break;
        // An unlisted enum value gives an empty string, and that string reads back as TransferOut.
        default:
          result = string.Empty;
          break;
      }

      return result;
    }

    /// <summary>
    /// Matching is exact and case-sensitive, so "a" is not read as "A".
    /// </summary>
    public static TransferEmployeeActionType ActionTypeFromCode(string status)
    {
      TransferEmployeeActionType result;

      switch (status)
      {
        case "O":
          result = TransferEmployeeActionType.TransferOut;
          break;
        case "A":
          result = TransferEmployeeActionType.Approve;
          break;
        case "R":
          result = TransferEmployeeActionType.Reject;
          break;
        case "C":
          result = TransferEmployeeActionType.Cancel;
          break;
        case "T":
          result = TransferEmployeeActionType.Transfer;
          break;
        // Unknown, empty or null codes all fall here and yield TransferOut.
        default:
          result = TransferEmployeeActionType.TransferOut;
          break;
      }

      return result;
    }

    /// <summary>
    /// Each listed status maps to its own letter; AwaitingApproval uses "W", so the codes stay
    /// distinct within this set.
    /// </summary>
    public static string StatusTypeToCode(TransferEmployeeStatusType status)
    {
      string result;

      switch (status)
      {
        case TransferEmployeeStatusType.AwaitingApproval:
          result = "W";   // Awaiting Approval
          break;
        case TransferEmployeeStatusType.Rejected:
          result = "R";   // Rejected
          break;
        case TransferEmployeeStatusType.Aproved:
          result = "A";   // Aproved
          break;
        case TransferEmployeeStatusType.Canceled:
          result = "C";   // Canceled
          break;
        // An unlisted status gives an empty string, and that string reads back as
        // AwaitingApproval.
        default:
          result = string.Empty;
          break;
      }

      return result;
    }

    /// <summary>
    /// Matching is exact and case-sensitive, the reverse of StatusTypeToCode.
    /// </summary>
    public static TransferEmployeeStatusType StatusTypeFromCode(string status)
    {
      TransferEmployeeStatusType result;

      switch (status)
      {
        case "W":
          result = TransferEmployeeStatusType.AwaitingApproval;
          break;
        case "R":
          result = TransferEmployeeStatusType.Rejected;
          break;
        case "A":
          result = TransferEmployeeStatusType.Aproved;
          break;
        case "C":
          result = TransferEmployeeStatusType.Canceled;
          break;
        // Unknown, empty or null codes yield AwaitingApproval, the same value a new request starts
        // with.
        default:
          result = TransferEmployeeStatusType.AwaitingApproval;
          break;
      }

      return result;
    }
  }
}
