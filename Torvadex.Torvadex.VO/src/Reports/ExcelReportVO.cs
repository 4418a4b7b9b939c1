/*
 * Carries one stored Excel report: an XML code, name, raw file bytes, folder code and application
 * code, plus optional links to a form and the owning folder, all as data-contract members.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Reports
{
    [Serializable]
    [DataContract]
    public class ExcelReportVO
    {
        [DataMember]
        public int CodeXML { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public byte[] File { get; set; }
        [DataMember]
        public int FolderCode { get; set; }
        [DataMember]
        public FormVO Form { get; set; }

        [DataMember]
        public ExcelReportFolderVO Folder { get; set; }
        [DataMember]
        public int ApplicationCode { get; set; }

        public ExcelReportVO()
        {

        }

        /// <summary>
        /// Sets only code, name, bytes and folder code. Form, Folder and ApplicationCode keep their
        /// defaults, and the array reference passed in is stored directly.
        /// </summary>
        public ExcelReportVO(int codeXML, string name, byte[] file, int folderCode)
        {
            this.CodeXML = codeXML;
            this.Name = name;
            this.File = file;
            this.FolderCode = folderCode;
        }
    }
}
