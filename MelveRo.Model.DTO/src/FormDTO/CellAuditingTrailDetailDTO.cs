namespace MelveRo.Model.DTO.FormDTO
{
    /// <summary>
    /// One coordinate of the audited cell: a dimension and its member.
    /// </summary>
    public class CellAuditingTrailDetailDTO
    {
        public string DimensionId { get; set; }
        public string MemberId { get; set; }
    }
}
