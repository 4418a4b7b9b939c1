/*
 * Describes one report entry: name, description, path, folder path, a string code and an
 * application code. It also records whether the report is external, along with its external type
 * and external resource. Values pass through plain properties without checks, and the class is
 * marked Serializable.
 */
using System;

namespace Torvadex.Torvadex.VO.Reports
{
    [Serializable]
    public class ReportVO
    {
        private string name;
        private string description;
        private string path;
        /// <summary>
        /// The external flag, externalType and externalResource are set separately, and nothing
        /// here keeps them consistent with one another.
        /// </summary>
        private bool external;
        private string folderPath;
        private string externalResource;
        private ReportExternalType externalType;

        public string FolderPath
        {
            get { return folderPath; }
            set { folderPath = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public bool External
        {
            get { return external; }
            set { external = value; }
        }

        public ReportExternalType ExternalType
        {
            get { return externalType; }
            set { externalType = value; }
        }

        public string ExternalResource
        {
            get { return externalResource; }
            set { externalResource = value; }
        }

        /// <summary>
        /// Code is a string here, unlike the integer codes on the other report objects in this
        /// namespace.
        /// </summary>
        public string Code { get; set; }

        public int ApplicationCode { get; set; }

        /// <summary>
        /// Leaves the strings null, External false and ExternalType at its enum default.
        /// </summary>
        public ReportVO()
        {

        }

    }
}
