/*
 * Describes a saved report query, with codes, a unique id, owner code, name, description,
 * data-provider query text, timestamps, an attached form, a type and child queries, all as
 * data-contract members. IsNew reports whether Code is still 0. Each new instance gets a fresh
 * GUID string, the current time, an empty form, the Query type and an empty child list. Clone
 * copies the whole child tree into new instances.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Reports
{
    [DataContract]
    public class ReportQueryVO
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public int ApplicationCode { get; set; }

        [DataMember]
        public int? ParentCode { get; set; }

        [DataMember]
        public string UniqueID { get; set; }

        [DataMember]
        public string UserCode { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DataProviderQuery { get; set; }

        [DataMember]
        public DateTime Created { get; set; }
        [DataMember]
        public DateTime? Updated { get; set; }

        [DataMember]
        public FormVO Form { get; set; }

        [DataMember]
        public ReportQueryType Type { get; set; }

        [DataMember]
        public List<ReportQueryVO> Childrens { get; set; }

        /// <summary>
        /// XmlIgnore keeps this derived flag out of XmlSerializer output, and having no DataMember
        /// keeps it out of the data contract too.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNew
        {
            // Code defaults to 0, so every freshly built or cloned query reports IsNew true until
            // a code is assigned.
            get { return Code == 0; }
        }

        public ReportQueryVO()
        {
            this.Form = new FormVO();
            this.Type = ReportQueryType.Query;
            // Each instance gets its own GUID string, so two queries built through this
            // constructor never share a UniqueID.
            this.UniqueID = System.Guid.NewGuid().ToString();
            this.Childrens = new List<ReportQueryVO>();
            this.Created = DateTime.Now;
        }

        /// <summary>
        /// Builds the copy through the constructor, so Code stays 0 and UniqueID is a new GUID. The
        /// copy therefore reports IsNew and has its own identity, while the other values are copied
        /// over.
        /// </summary>
        public ReportQueryVO Clone()
        {
            ReportQueryVO result = new ReportQueryVO();
            result.ApplicationCode = this.ApplicationCode; 
            result.ParentCode = this.ParentCode;
            result.UserCode = this.UserCode;
            result.Name = this.Name;
            result.Description = this.Description;
            result.DataProviderQuery = this.DataProviderQuery;
            result.Created = this.Created;
            result.Updated = this.Updated;
            // Form must be non-null here, and it is copied through FormVO.Clone rather than
            // shared.
            result.Form = this.Form.Clone();
            result.Type = this.Type;
            // Childrens must be non-null. Each child is cloned recursively, so the resulting
            // subtree consists of new instances, all with Code 0.
            foreach (ReportQueryVO reportQuery in this.Childrens)
            {
                result.Childrens.Add(reportQuery.Clone());
            }

            return result;
        }
    }
}
