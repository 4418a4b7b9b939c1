/*
 * Data carriers for report handling: query objects deriving from QueryDTO for changing, cloning,
 * deleting and refreshing reports and reading data sources or file content, and plain result
 * objects holding names, identifiers and raw bytes. ReportChangeDTQ and ReportDeleteDTQ carry
 * lists of ReportDTO, which extends ReportVO with extra identifiers and selection state. None of
 * the classes validate their values.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Reports;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    public class DownloadFileDTO
    {
        public string FullName { get; set; }
        /// <summary>
        /// The whole file is held in memory as one byte array, paired with FullName.
        /// </summary>
        public byte[] Content { get; set; }
    }

    public class ReportChangeDTQ : QueryDTO
    {
        public ReportType ReportType { get; set; }
        public List<ReportDTO> Reports { get; set; }
    }

    public class ReportCloneDTQ : QueryDTO
    {
        private long _reportCode;
        public long ReportCode
        {
            get { return _reportCode; }
            set { _reportCode = value; }
        }
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    public class ReportDatasetDTO
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    public class ReportDatasetRefreshDTQ : QueryDTO
    {
        public long ExplorerObjectCode { get; set; }
        public String Id { get; set; }
    }

    public class ReportDataSourceDTO
    {
        private byte[] _content;
        public byte[] Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }

    public class ReportDataSourceDTQ : QueryDTO
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private long _userCode;
        public long UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        private int _applicationCode;
        public int ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }
    }

    public class ReportDeleteDTQ : QueryDTO
    {
        /// <summary>
        /// Carries both a single ReportCode and a list of reports; which of them is read is not
        /// fixed by this type.
        /// </summary>
        public long ReportCode { get; set; }
        public ReportType ReportType { get; set; }
        public List<ReportDTO> Reports { get; set; }
    }

    /// <summary>
    /// Adds to ReportVO the ExternalId, ActualId, ActualName, DatasetId and ActualDatasetId
    /// identifiers, a Selected flag and a ReportActionType. This lets the lists in the change and
    /// delete queries carry per-report state alongside the inherited fields.
    /// </summary>
    public class ReportDTO : ReportVO
    {
        public string ExternalId { get; set; }

        public string ActualId { get; set; }

        public string ActualName { get; set; }

        public string DatasetId { get; set; }

        public string ActualDatasetId { get; set; }

        public bool Selected { get; set; }

        public ReportActionType ReportActionType { get; set; }
    }

    public class ReportFileContentDTO
    {
        public byte[] Content { get; set; }
    }

    public class ReportFileContentDTQ : QueryDTO
    {
        public long ReportFileCode { get; set; }
    }
}
