/*
 * Describes a merged block of form cells by its start and end row and column indexes, with the
 * member IDs held in one string.
 */
namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellMergeGroupDTO
  {
    public string MemberIds { get; set; }
    public int StartRowIndex { get; set; }
    public int EndRowIndex { get; set; }
    public int StartColumnIndex { get; set; }
    public int EndColumnIndex { get; set; }
  }
}
