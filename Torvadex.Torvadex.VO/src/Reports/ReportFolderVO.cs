/*
 * Represents one node in a tree of report folders, identified by path and name. Each node links up
 * to its parent and down to child folders and the reports it holds. Marked Serializable, so
 * serializing a folder follows both the parent and the child references.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Reports
{
    [Serializable]
    public class ReportFolderVO
    {
        private ReportFolderVO parent;
        private List<ReportFolderVO> children;
        private List<ReportVO> reports;

        private string path;
        private string name;

        public ReportFolderVO Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public List<ReportFolderVO> Children
        {
            get { return children; }
            set { children = value; }
        }
        public List<ReportVO> Reports
        {
            get { return reports; }
            set { reports = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public ReportFolderVO()
        {
            // Reports and Children start as empty lists so callers can add without null checks.
            // Parent stays null, and the setters can replace either list, including with null.
            this.Reports = new List<ReportVO>();
            this.Children = new List<ReportFolderVO>();
        }
    }
}
