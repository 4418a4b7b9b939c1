/*
 * Holds the settings of one user tab: name, report path, tab and map types, a dimension, member,
 * level and StartMember flag, filter lists for pages, restrictions, rows and columns, and report
 * display options. Under DataContractSerializer only the seven [DataMember] properties are
 * written, so Name, ReportPath and the filter lists are dropped there, while binary serialization
 * through [Serializable] copies every field. The two Monitoring methods are ordinary void methods
 * that fill an existing instance; they are not constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Reports;

namespace Torvadex.Torvadex.VO.Monitoring
{
    [Serializable]
    [DataContract]
    public class UserTabVO
    {
        #region Atributos

        /// <summary>
        /// The attribute sits on the property, so DataContractSerializer goes through the getter
        /// and setter instead of the private field.
        /// </summary>
        [DataMember]
        public UserXMLVO UserXml
        {
            get { return userXml; }
            set { userXml = value; }
        }

        private UserXMLVO userXml;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ReportPath
        {
            get { return _reportPath; }
            set { _reportPath = value; }
        }

        public UserTabType MonitoringType
        {
            get { return _monitoringType; }
            set { _monitoringType = value; }
        }

        public UserTabMapType MonitoringMapType
        {
            get { return _monitoringMapType; }
            set { _monitoringMapType = value; }
        }

        public bool StartMember
        {
            get { return _startMember; }
            set { _startMember = value; }
        }        

        public string Dimension
        {
            get { return _dimension; }
            set { _dimension = value; }
        }

        public string Member
        {
            get { return _member; }
            set { _member = value; }
        }

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public int MapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }

        /// <summary>
        /// Like Restrictions, Rows and Columns, this starts null until assigned.
        /// </summary>
        public List<FormFilterVO> Pages
        {
            get { return _pages; }
            set { _pages = value; }
        }

        public List<FormFilterVO> Restrictions
        {
            get { return _restrictions; }
            set { _restrictions = value; }
        }

        public List<FormFilterVO> Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        public List<FormFilterVO> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public int ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        [DataMember]
        public String URL { get; set; }
        [DataMember]
        public bool IsPublic { get; set; }

        [DataMember]
        public bool OpenMaximized { get; set; }

        [DataMember]
        public bool HideReportToolbar { get; set; }

        [DataMember]
        public bool HideScrollbars { get; set; }

        /// <summary>
        /// Nullable, so null means no external report type has been set.
        /// </summary>
        [DataMember]
        public ReportExternalType? ReportExternalType { get; set; }

        /// <summary>
        /// Only resets the three display flags to false; every other value is left as it was.
        /// </summary>
        public void Monitoring()
        {
            OpenMaximized = false;
            HideReportToolbar = false;
            HideScrollbars = false;
        }

        /// <summary>
        /// Copies the arguments into the fields, keeps the given Pages and Restrictions lists by
        /// reference and clears the display flags. Rows, Columns, StartMember, UserXml, URL,
        /// IsPublic and ReportExternalType are left untouched. monitoringMapType and mapId come
        /// last, after applicationCode.
        /// </summary>
        public void Monitoring(string name, string reportPath, UserTabType monitoringType, 
            string dimension, string member, int level, 
            List<FormFilterVO> pages, List<FormFilterVO> restrictions, int applicationCode, 
            UserTabMapType monitoringMapType, int mapId)
        {
            _name = name;
            _reportPath = reportPath;
            _monitoringType = monitoringType;            
            _dimension = dimension;
            _member = member;
            _level = level;
            Pages = pages;
            Restrictions = restrictions;
            _applicationCode = applicationCode;
            _monitoringMapType = monitoringMapType;
            _mapId = mapId;
            OpenMaximized = false;
            HideReportToolbar = false;
            HideScrollbars = false;
        }

        #endregion

    #region Variaveis

        private string _name;
        private string _reportPath;
        private UserTabType _monitoringType;
        private UserTabMapType _monitoringMapType;
        private string _dimension;
        private string _member;
        private int _level;
        private bool _startMember;
        private List<FormFilterVO> _pages;
        private List<FormFilterVO> _restrictions;        
        private List<FormFilterVO> _rows;
        private List<FormFilterVO> _columns;
        private int _applicationCode;
        private int _mapId;

        #endregion
    }
}
