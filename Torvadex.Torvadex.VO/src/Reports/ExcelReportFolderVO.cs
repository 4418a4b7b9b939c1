/*
 * Describes one folder in a tree of Excel reports: its code, name, application code and optional
 * parent code, plus object links to the parent folder, child folders and contained reports. Every
 * member is a data-contract member, and the class is also marked Serializable.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Reports
{
    [Serializable]
    [DataContract]
    public class ExcelReportFolderVO
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int ApplicationCode { get; set; }
        /// <summary>
        /// ParentCode and the Parent reference are set independently, so nothing here keeps them in
        /// step.
        /// </summary>
        [DataMember]
        public int? ParentCode { get; set; }

        [DataMember]
        public ExcelReportFolderVO Parent { get; set; }
        [DataMember]
        public List<ExcelReportFolderVO> Children { get; set; }
        [DataMember]
        public List<ExcelReportVO> Reports { get; set; }

        /// <summary>
        /// Both constructors start Children and Reports as empty lists so callers can add without
        /// null checks. Parent stays null.
        /// </summary>
        public ExcelReportFolderVO()
        {
            this.Children = new List<ExcelReportFolderVO>();
            this.Reports = new List<ExcelReportVO>();
        }

        public ExcelReportFolderVO(int code, string name, int applicationCode, int? parentCode)
        {
            this.Code = code;
            this.Name = name;
            this.ApplicationCode = applicationCode;
            this.ParentCode = parentCode;
            this.Children = new List<ExcelReportFolderVO>();
            this.Reports = new List<ExcelReportVO>();
        }
    }
}
