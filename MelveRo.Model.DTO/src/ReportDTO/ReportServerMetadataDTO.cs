/*
 * Extends ReportVO into a tree node with external ids, a catalog item type, and child Reports,
 * which the constructor starts as an empty list.
 */
using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Reports;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerMetadataDTO : ReportVO
    {
        #region Public Properties
        public string ExternalId { get; set; }
        public string ExternalParentId { get; set; }
        public List<ReportServerMetadataDTO> Reports { get; set; }
        public ReportServerCatalogItemType Type { get; set; }
        #endregion

        #region Constructors
        public ReportServerMetadataDTO() : base()
        {
            this.Reports = new List<ReportServerMetadataDTO>();
        }
        #endregion
    }
}
